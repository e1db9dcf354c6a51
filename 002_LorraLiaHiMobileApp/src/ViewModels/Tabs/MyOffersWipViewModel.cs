/*
 * Keeps the user's work-in-progress offers in a ListView that grows batch by batch as the user
 * scrolls. Items is handed to the ListView as its ItemsSource. ExecuteLoadItemsCommand sends the
 * ids of the offers already listed to GetMyWIPOfferNextPage and appends what comes back.
 * LoadItemsCommand clears the list and reloads from the start. The "RefreshWIPOffer" messages from
 * OfferItemViewModel, OfferMapViewModel, ManageOfferViewModel and AddOfferPopupViewModel run that
 * command. IsBusy stops a second load from starting while one is in flight.
 */
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Root;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.MobileApp.Views.Tabs;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class MyOffersWipViewModel : BaseViewModel
    {
        private ListView _myWipOffersList;
        public ObservableCollection<OfferItemViewModel> Items { get; set; }
        public ICommand LoadItemsCommand { get; private set; }
        public MyOffersWipViewModel(ListView myWipOffersList, INavigation navigation)
        {
            Navigation = navigation;
            _myWipOffersList = myWipOffersList;
            Items = new ObservableCollection<OfferItemViewModel>();
            _myWipOffersList.ItemsSource = Items;
            // Fires for each row shown. Only the row equal to the last item starts a load, and
            // nothing happens while busy or when there are no items.
            _myWipOffersList.ItemAppearing += (sender, e) =>
            {
                if (IsBusy || Items.Count == 0)
                {
                    return;
                }
                if (e.Item == Items[Items.Count - 1])
                {
                    ExecuteLoadItemsCommand();
                }
            };
            // Clearing before the load empties the id list, so the request starts from no offers.
            // If DeferRefreshWhileBusy returns true, neither step runs now.
            LoadItemsCommand = new Command(() =>
            {
                if (DeferRefreshWhileBusy())
                    return;
                Items.Clear();
                ExecuteLoadItemsCommand();
            });
            // The first load starts before the message subscriptions are made and is not awaited.
            ExecuteLoadItemsCommand();
            MessagingCenter.Subscribe<OfferItemViewModel>(this, "RefreshWIPOffer", (sender) =>
            {
                LoadItemsCommand.Execute(null);
            });
            MessagingCenter.Subscribe<OfferMapViewModel>(this, "RefreshWIPOffer", (sender) =>
            {
                LoadItemsCommand.Execute(null);
            });
            MessagingCenter.Subscribe<ManageOfferViewModel>(this, "RefreshWIPOffer", (sender) =>
            {
                LoadItemsCommand.Execute(null);
            });
            MessagingCenter.Subscribe<AddOfferPopupViewModel>(this, "RefreshWIPOffer", (sender) =>
            {
                LoadItemsCommand.Execute(null);
            });
        }
        private async void ExecuteLoadItemsCommand()
        {
            if (IsBusy)
            {
                return;
            }
            var current = Connectivity.NetworkAccess;

            if (current != NetworkAccess.Internet)
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(
                    "Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.",
                    "",
                    null)));
                return;
            }
            // Set only after the network check, so an offline attempt leaves IsBusy unchanged and
            // never reaches the finally block.
            IsBusy = true;

            var offerIds = Items.Select(o => o.Offer.Item.Id.Value).ToList();

            try
            {
                var OfferList = await App.MainRoot.HiClient.GetMyWIPOfferNextPage(
                    App.MainRoot.CurrentUser,
                    offerIds,
                    App.MainRoot.DeviceStruct);
                var isSuccess = await App.MainRoot.CheckResponse(OfferList.ErrorInfo);

                if (!isSuccess)
                {
                    IsBusy = false;
                    return;
                }
                foreach (var offer in OfferList.Offers)
                {
                    Items.Add(new OfferItemViewModel(offer, Navigation));
                }
            }
            catch (Exception)
            {
                // An exception ends the load quietly and keeps the items gathered so far; the
                // finally block still runs.
                return;
            }
            finally
            {
                // RunPendingRefresh receives LoadItemsCommand after every request, whatever its
                // outcome.
                IsBusy = false;
                RunPendingRefresh(LoadItemsCommand);
            }
        }
    }
}
