/*
 * Shows the user's public offers in a ListView that loads more as the user scrolls. The view model
 * sets its own ObservableCollection as the list's ItemsSource. Each load sends the ids of the
 * offers already held to GetMyPublicOfferNextPage and appends the offers returned. Reaching the
 * last row, running LoadItemsCommand, and receiving "RefreshPublicOffer" from OfferMapViewModel,
 * ManageOfferViewModel or TicketItemViewModel all lead to ExecuteLoadItemsCommand. The command and
 * the messages clear the list first, so their request starts from an empty id list. IsBusy keeps
 * loads from overlapping.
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
    public class MyOffersPublicViewModel : BaseViewModel
    {
        private ListView _myPublicOffersList;
        public ObservableCollection<OfferItemViewModel> Items { get; set; }
        public ICommand LoadItemsCommand { get; private set; }
        public MyOffersPublicViewModel(ListView myPublicOffersList, INavigation navigation)
        {
            Navigation = navigation;
            _myPublicOffersList = myPublicOffersList;
            Items = new ObservableCollection<OfferItemViewModel>();
            _myPublicOffersList.ItemsSource = Items;
            // Loads the next batch when the last row comes into view. With 20 items, only
            // Items[19] appearing triggers a load. The Count check avoids reading Items[-1] on an
            // empty list.
            _myPublicOffersList.ItemAppearing += (sender, e) =>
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
            LoadItemsCommand = new Command(() =>
            {
                // When DeferRefreshWhileBusy returns true, the command stops without clearing. The
                // finally block in ExecuteLoadItemsCommand later passes this command to
                // RunPendingRefresh.
                if (DeferRefreshWhileBusy())
                    return;
                Items.Clear();
                ExecuteLoadItemsCommand();
            });
            MessagingCenter.Subscribe<OfferMapViewModel>(this, "RefreshPublicOffer", (sender) =>
            {
                LoadItemsCommand.Execute(null);
            });
            MessagingCenter.Subscribe<ManageOfferViewModel>(this, "RefreshPublicOffer", (sender) =>
            {
                LoadItemsCommand.Execute(null);
            });
            MessagingCenter.Subscribe<TicketItemViewModel>(this, "RefreshPublicOffer", (sender) =>
            {
                LoadItemsCommand.Execute(null);
            });

            ExecuteLoadItemsCommand();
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
            IsBusy = true;

            // The ids are taken before the request, so offers appended from this reply are not
            // among them; right after a Clear the list is empty.
            var offerIds = Items.Select(o => o.Offer.Item.Id.Value).ToList();

            try
            {
                var OfferList = await App.MainRoot.HiClient.GetMyPublicOfferNextPage(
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
                // A failed request keeps the items loaded so far, and finally still clears IsBusy.
                return;
            }
            finally
            {
                // Reached after every attempt that got past the busy and network checks, including
                // refusals and exceptions, so IsBusy never stays set after a request.
                IsBusy = false;
                RunPendingRefresh(LoadItemsCommand);
            }
        }
    }
}
