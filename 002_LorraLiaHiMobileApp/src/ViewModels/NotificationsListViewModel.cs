/*
 * Fills a list view page by page with notifications fetched through the app's web client. A new
 * page is requested whenever the last row appears, and the load command empties the list and
 * fetches again. The constructor binds the list view's ItemsSource to Items and hooks up the
 * appearing handler. ExecuteLoadItems sends the IDs already in Items with each request. IsBusy is
 * shared state that stops loads from overlapping. The login command opens the account page or the
 * login menu, depending on whether an account is set.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

using Xamarin.Essentials;
using Xamarin.Forms;

using LorraLia.Hi.WebService.Models;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Models.ListViewItems;

namespace LorraLia.Hi.MobileApp.ViewModels
{
    public class NotificationsListViewModel : BaseViewModel
    {
        public OffersFilter FilterModel { get; set; }
        public ObservableCollection<NotificationItemViewModel> Items { get; set; }
        public ICommand LoadItemsCommand { get; private set; }
        public ICommand LoginCommand { get; private set; }

        Xamarin.Forms.ListView _listView;

        public NotificationsListViewModel(INavigation navigation, Xamarin.Forms.ListView listView)
        {
            Title = "Alerty";
            Navigation = navigation;

            Items = new ObservableCollection<NotificationItemViewModel>();
            _listView = listView;
            _listView.ItemsSource = Items;

            // This loads more only when the row for the last item appears and no load is running,
            // so an empty list never triggers it here; the first page has to come from
            // LoadItemsCommand.
            _listView.ItemAppearing += (sender, e) =>
            {
                if (IsBusy || Items.Count == 0)
                    return;

                if (e.Item == Items[Items.Count - 1])
                    ExecuteLoadItems();
            };

            this.LoadItemsCommand = new Command(async () =>
            {
                // Clearing first means the request below carries an empty ID list.
                Items.Clear();
                ExecuteLoadItems();
            });

            this.LoginCommand = new Command(async () =>
            {
                if (App.MainRoot.MyAccount != null)
                    await Navigation.PushAsync(new MyAccountPage());
                else
                    await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Login);
            });
        }
        /// <summary>
        /// Callers cannot await this, so completion shows only through IsBusy dropping and Items
        /// growing.
        /// </summary>
        private async void ExecuteLoadItems()
        {
            // Prevents a second request, for example a scroll-triggered load arriving while the
            // load command's fetch is still running.
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                var access = Connectivity.NetworkAccess;
                if (access != NetworkAccess.Internet)
                {
                    // Shows an alert popup and skips the request when the device has no internet
                    // access.
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
                    IsBusy = false;
                    return;
                }

                // For example, with 20 notifications shown, the request carries those 20 IDs.
                var itemIds = Items.Select(n => n.Notification.Id.Value).ToList();
                GetNotificationNextPageResponse response = await App.MainRoot.HiClient.GetNotificationNextPage(App.MainRoot.CurrentUser, itemIds, App.MainRoot.DeviceStruct);
                // CheckResponse judges the error info; when it returns false, nothing is added.
                if (!await App.MainRoot.CheckResponse(response.ErrorInfo)) //Error
                {
                    IsBusy = false;
                    return;
                }

                foreach (var item in response.Notifications)
                    Items.Add(new NotificationItemViewModel(item, Navigation));
            }
            catch (Exception)
            {
            }
            finally
            {
                // Reset on every path, including exceptions, so scrolling can trigger later loads.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Raises change notifications for LoginText and LoginImage so that bindings read those
        /// values again.
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged("LoginText");
            OnPropertyChanged("LoginImage");
        }
    }
}
