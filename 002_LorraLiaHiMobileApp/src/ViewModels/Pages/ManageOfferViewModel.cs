/*
 * Lists the tickets of one offer and lets the user move an offer with no tickets back to the WIP
 * list. Tickets load page by page: reaching the last row requests more, the ticket ids already
 * shown are sent as exclusions, and each returned row becomes a TicketItemViewModel. Whether Items
 * is empty decides which is visible, the ticket list or the back-to-WIP button. IsBusy is shared
 * by loading and BackToWIPCommand, so neither starts while either is running. "RefreshTickets"
 * messages from ticket and rejection view models clear the list and reload it.
 */
using LorraLia.Hi.MobileApp.HiDataBase.Repositories;
using LorraLia.Hi.MobileApp.Models.ListViewItems;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class ManageOfferViewModel : BaseViewModel
    {
        public OfferItemViewModel OfferModel { get; set; }
        public ObservableCollection<TicketItemViewModel> Items { get; set; }

        /// <summary>
        /// These are computed from Items and raise no notification when it changes, so
        /// ExecuteLoadItemsCommand notifies both after adding rows.
        /// </summary>
        public bool TicketListIsVisible { get => Items.Count > 0; }
        public bool BackOfferToWIPButtonIsVisible { get => !TicketListIsVisible; }

        public ICommand LoadItemsCommand { get; private set; }
        public ICommand BackToWIPCommand { get; private set; }

        /// <summary>
        /// The first page is requested right away, before the commands below are assigned. Every
        /// request reads offerModel.Offer.Item.Id with .Value, so the offer must carry an id.
        /// </summary>
        public ManageOfferViewModel(OfferItemViewModel offerModel, ListView offerTicketsList, INavigation navigation)
        {
            Title = "Zarządzaj ofertą";

            Navigation = navigation;

            OfferModel = offerModel;

            Items = new ObservableCollection<TicketItemViewModel>();

            offerTicketsList.ItemsSource = Items;

            offerTicketsList.ItemAppearing += (sender, e) =>
            {
                if (IsBusy || Items.Count == 0)
                    return;

                // Only the last row's appearance loads more, and the IsBusy check above stops a
                // fast scroll from firing duplicate requests.
                if (e.Item == Items[Items.Count - 1])
                {
                    ExecuteLoadItemsCommand();
                }
            };


            ExecuteLoadItemsCommand();

            LoadItemsCommand = new Command(() =>
            {
                // When DeferRefreshWhileBusy returns true, Items is left as it is and nothing
                // loads here. After each load, the finally block passes this command to
                // RunPendingRefresh.
                if (DeferRefreshWhileBusy())
                    return;
                Items.Clear();

                ExecuteLoadItemsCommand();
            });

            BackToWIPCommand = new Command(async () =>
            {
                if (IsBusy)
                    return;

                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new Models.Popups.PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.", "", null)));
                    return;
                }

                IsBusy = true;

                try
                {
                    var response = await App.MainRoot.HiClient.BackToWipMyOffer(App.MainRoot.CurrentUser, OfferModel.Offer.Item!.Id.Value, App.MainRoot.DeviceStruct);
                    // On success, with the confirmation text given to CheckResponse, the WIP and
                    // public offer lists are told to refresh and this page is popped. PopAsync is
                    // not awaited.
                    if (await App.MainRoot.CheckResponse(response.ErrorInfo, "Cofnięto wydarzenie do listy roboczych"))
                    {
                        MessagingCenter.Send(this, "RefreshWIPOffer");
                        MessagingCenter.Send(this, "RefreshPublicOffer");
                        Navigation.PopAsync();
                    }
                }
                catch (Exception ex)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new Models.Popups.PopupModel(ex.Message)));
                }

                // Runs after both success and a caught exception, because the catch shows the
                // exception message and does not rethrow.
                IsBusy = false;
            });

            // Both subscriptions go through LoadItemsCommand, so a refresh that arrives mid-load
            // meets the same busy check as a manual refresh.
            MessagingCenter.Subscribe<TicketItemViewModel>(this, "RefreshTickets", (TicketItemViewModel sender) =>
            {
                LoadItemsCommand.Execute(null);
            });

            MessagingCenter.Subscribe<ReasonRejectTicketViewModel>(this, "RefreshTickets", (ReasonRejectTicketViewModel sender) =>
            {
                LoadItemsCommand.Execute(null);
            });
        }

        async void ExecuteLoadItemsCommand()
        {
            if (IsBusy || OfferModel == null)
                return;

            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new Models.Popups.PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.", "", null)));
                return;
            }
            IsBusy = true;

            // After a refresh clears Items this list is empty, so loading restarts from the first
            // page.
            var exclude = Items.Select(o => o.TicketId).ToList();

            try
            {
                var response = await App.MainRoot.HiClient.GetTicketsByOffer(App.MainRoot.CurrentUser, OfferModel.Offer.Item!.Id.Value, exclude, App.MainRoot.DeviceStruct);
                if (!await App.MainRoot.CheckResponse(response.ErrorInfo))
                {
                    IsBusy = false;
                    return;
                }

                foreach (var item in response.Tickets)
                {
                    // Missing values fall back through GetValueOrDefault, so a null Price becomes
                    // 0 before the decimal cast. IsFinished comes from the offer, not from the
                    // ticket.
                    var model = new TicketItemModel()
                    {
                        TicketId = item.Id.GetValueOrDefault(),
                        UserId = item.UserId.GetValueOrDefault(),
                        OfferId = item.OfferId.GetValueOrDefault(),
                        BuyUserId = item.BuyUserId.GetValueOrDefault(),
                        OfferOwnerId = item.OfferOwnerId.GetValueOrDefault(),
                        IsSelectedUser = item.IsSelectedUser,
                        IsRatedByGuest = item.IsRatedByGuest.GetValueOrDefault(),
                        IsRatedByHost = item.IsRatedByHost.GetValueOrDefault(),
                        IsAnsweredByHost = item.IsAnsweredByHost.GetValueOrDefault(),
                        TicketStateId = item.StateId.GetValueOrDefault(),
                        UserPositiveRate = item.UserPositiveRate.GetValueOrDefault(),
                        UserNegativeRate = item.UserNegativeRate.GetValueOrDefault(),
                        OfferStartStamp = item.StartStamp.GetValueOrDefault(),
                        BuyStamp = item.BuyStamp.GetValueOrDefault(),
                        UsedStamp = item.UsedStamp,
                        CityName = item.CityName,
                        HashTag = item.HashTag,
                        PlaceInformation = item.PlaceInformation,
                        Price = (decimal)item.Price.GetValueOrDefault(),
                        Range = item.Range.GetValueOrDefault(),
                        RegionName = item.RegionName,
                        Street = item.Street,
                        Title = item.OfferTitle,
                        RejectReason = item.RejectedInformation,
                        RateByGuest = item.RateByGuest.GetValueOrDefault(),
                        RateDescriptionByGuest = item.RateDescriptionByGuest,
                        RateStampByGuest = item.RateStampByGuest.GetValueOrDefault(),
                        Description = item.Description,
                        IsFinished = OfferModel.IsFinished
                    };

                    Items.Add(new TicketItemViewModel(model, Navigation));
                }

                OnPropertyChanged("TicketListIsVisible");
                OnPropertyChanged("BackOfferToWIPButtonIsVisible");
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on every path after IsBusy was set, a failed CheckResponse included, so
                // IsBusy is cleared and RunPendingRefresh gets LoadItemsCommand.
                IsBusy = false;
                RunPendingRefresh(LoadItemsCommand);
            }
        }
    }
}
