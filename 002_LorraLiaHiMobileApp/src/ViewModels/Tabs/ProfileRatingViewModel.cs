/*
 * Shows the ratings a user has received in a ListView that loads more rows as the last one
 * appears. The constructor binds Items to the list and wires the paging handler and a refresh
 * command. Init sets the user id and loads the first page. Each request sends the RateIds already
 * shown so the server returns only new ones, and IsBusy allows one request at a time.
 */
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.Views.Popups;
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
    public class ProfileRatingViewModel : BaseViewModel
    {
        /// <summary>
        /// Zero until Init runs. The loader returns at once while it is 0, so rows appearing before
        /// Init trigger nothing.
        /// </summary>
        private long _userId;
        public ObservableCollection<RateItemViewModel> Items { get; set; }
        public ICommand LoadItemsCommand { get; private set; }

        public ProfileRatingViewModel(ListView offerTicketsList, INavigation navigation)
        {
            Items = new ObservableCollection<RateItemViewModel>();
            this.Navigation = navigation;

            offerTicketsList.ItemsSource = Items;
            // Requests more ratings when the appearing row is the last item. An empty list or a
            // load already running is ignored.
            offerTicketsList.ItemAppearing += (sender, e) =>
            {
                if (IsBusy)
                    return;
                if (Items.Count == 0)
                    return;
                var current = e.Item;
                if (current == Items[Items.Count - 1])
                {
                    ExecuteLoadItemsCommand();
                }
            };

            // Clearing Items first empties the exclusion ids, so the first page comes back.
            LoadItemsCommand = new Command(() =>
            {
                Items.Clear();
                ExecuteLoadItemsCommand();
            });
        }

        /// <summary>
        /// The connectivity check runs before IsBusy is set, so the offline path returns without
        /// touching the flag. Once IsBusy is set, the finally block always clears it. The exclusion
        /// ids are taken from Items before the request is awaited.
        /// </summary>
        async void ExecuteLoadItemsCommand()
        {
            if (IsBusy || _userId == 0)
            {
                return;
            }
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
                return;
            }
            IsBusy = true;

            var exceptIds = Items.Select(r => r.RateId).ToList();
            try
            {
                GetUserFeedbackResponse response = await App.MainRoot.HiClient.GetUserFeedback(App.MainRoot.CurrentUser, _userId, exceptIds, App.MainRoot.DeviceStruct);
                if (!await App.MainRoot.CheckResponse(response.ErrorInfo, null))
                {
                    IsBusy = false;
                    return;
                }
                foreach (var rate in response.Rates)
                {
                    Items.Add(new RateItemViewModel(rate));
                }

            }
            catch(Exception ex)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }
        public void Init(long userId)
        {
            _userId = userId;

            ExecuteLoadItemsCommand();
        }
    }
}
