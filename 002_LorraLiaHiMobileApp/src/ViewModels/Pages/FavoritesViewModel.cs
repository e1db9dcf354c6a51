/*
 * Shows two paged user lists, users you follow in Items and users following you in Items2, and
 * switches between them with an animated tab header. Both lists page by scrolling: when the last
 * row appears, ExecuteLoadItemsCommand asks the server for more users and sends the ids already
 * shown so they are excluded. The two selection flags decide which list a load fills and which ids
 * it excludes. IsBusy is shared by every load, so only one request runs at a time.
 */
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.Utils;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class FavoritesViewModel : BaseViewModel
    {
        /// <summary>
        /// Each value also indexes the stackLayoutsList and labelList passed to the constructor, so
        /// both lists must hold the YourFollowers tab first and the FollowersYou tab second.
        /// </summary>
        public enum StackLayoutEnum
        {
            YourFollowers = 0,
            FollowersYou = 1
        }


        private StackLayoutEnum _currentTab;
        private bool _yourFollowersIsSelected;
        public bool YourFollowersIsSelected
        {
            get => _yourFollowersIsSelected;
            set
            {
                SetProperty(ref _yourFollowersIsSelected, value);
            }
        }
        private bool _followersYouIsSelected;
        public bool FollowersYouIsSelected
        {
            get => _followersYouIsSelected;
            set
            {
                SetProperty(ref _followersYouIsSelected, value);
            }
        }

        public string YourFollowers { get => "Twoi obserwowani"; }
        public string FollowersYou { get => "Obserwujący ciebie"; }

        public ObservableCollection<UserBasicViewModel> Items { get; set; }
        public ObservableCollection<UserBasicViewModel> Items2 { get; set; }

        public ICommand LoadItemsCommand { get; private set; }
        public ICommand ChangeListCommand { get; private set; }
        public ICommand SelectCommand { get; private set; }

        /// <summary>
        /// Nothing here loads the first page of Items, and the scroll handler returns while the
        /// list is empty, so within this class that first page comes from LoadItemsCommand.
        /// </summary>
        public FavoritesViewModel(ListView myFavoritesList, ListView UsersFavoriteList, List<StackLayout> stackLayoutsList, List<Label> labelList, BoxView underLineAnimate, INavigation navigation)
        {
            _currentTab = StackLayoutEnum.YourFollowers;
            YourFollowersIsSelected = true;           

            Items = new ObservableCollection<UserBasicViewModel>();
            Items2 = new ObservableCollection<UserBasicViewModel>();

            Navigation = navigation;

            myFavoritesList.ItemsSource = Items;
            myFavoritesList.ItemAppearing += (sender, e) =>
            {
                if (IsBusy || Items.Count == 0)
                    return;

                // The row is compared by reference with the last item, so only reaching the bottom
                // requests the next page.
                if (e.Item == Items[Items.Count - 1])
                {
                    ExecuteLoadItemsCommand();
                }
            };

            UsersFavoriteList.ItemsSource = Items2;
            UsersFavoriteList.ItemAppearing += (sender, e) =>
            {
                if (IsBusy || Items2.Count == 0)
                    return;

                if (e.Item == Items2[Items2.Count - 1])
                {
                    ExecuteLoadItemsCommand();
                }
            };

            // Refresh empties only the selected tab's list, so the load that follows sends an
            // empty exclusion list and starts again from the first page.
            LoadItemsCommand = new Command(() =>
            {
                if (YourFollowersIsSelected)
                    Items.Clear();
                else
                    Items2.Clear();

                ExecuteLoadItemsCommand();
            });

            // Takes "YourFollowers" or "FollowersYou". Any other string leaves both flags false
            // and _currentTab unchanged, so the underline and the label animate back onto the old
            // tab.
            SelectCommand = new Command<string>(selectedTab =>
            {
                var duration = 500u;

                labelList[(int)_currentTab].TextColor = (Color)Application.Current.Resources["GrayColor"];

                //odznaczenie wszystkich
                YourFollowersIsSelected = false;
                FollowersYouIsSelected = false;

                switch (selectedTab)
                {
                    case "YourFollowers":
                        YourFollowersIsSelected = true;
                        _currentTab = StackLayoutEnum.YourFollowers;
                        break;
                    case "FollowersYou":
                        FollowersYouIsSelected = true;
                        _currentTab = StackLayoutEnum.FollowersYou;
                        // The followers-you list is fetched on the first visit only. Later visits
                        // keep what is loaded, and further pages come from scrolling.
                        if (Items2.Count == 0)
                            ExecuteLoadItemsCommand();
                        break;
                }

                // The underline slides over 500 ms to the tab's X minus its left margin, just
                // below the tab (Y + Height). For example, a tab at X 120 with margin 10, Y 0 and
                // height 40 puts it at (110, 40). The label then fades from grey to black over the
                // same time.
                underLineAnimate.LayoutTo(new Rectangle(stackLayoutsList[(int)_currentTab].X - stackLayoutsList[(int)_currentTab].Margin.Left, stackLayoutsList[(int)_currentTab].Y + stackLayoutsList[(int)_currentTab].Height, underLineAnimate.Width, underLineAnimate.Height), duration, Easing.CubicOut);

                //animacja zmiany koloru tekstu
                labelList[(int)_currentTab].ColorTo((Color)Application.Current.Resources["GrayColor"], (Color)Application.Current.Resources["BlackColor"], c => labelList[(int)_currentTab].TextColor = c, duration);
            });
        }



        async void ExecuteLoadItemsCommand()
        {
            if (IsBusy)
                return;

            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new Models.Popups.PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.", "", null)));
                return;
            }
            IsBusy = true;
            // The tab is captured before the await, so results go to the list that was active when
            // the request started, even if the user switches tabs meanwhile.
            bool yourFollowersSelected = YourFollowersIsSelected;

            // For example, 20 rows already shown in the active list send 20 excluded ids, and the
            // server returns only users not yet listed.
            List<long> exclude = new List<long>();
            if(YourFollowersIsSelected)
                exclude = Items.Select(o => o.Id).ToList();
            else
                exclude = Items2.Select(o => o.Id).ToList();

            try
            {
                var response = await App.MainRoot.HiClient.GetFavoriteUsersNextPage(App.MainRoot.CurrentUser, YourFollowersIsSelected, exclude, App.MainRoot.DeviceStruct);

                if (!await App.MainRoot.CheckResponse(response.ErrorInfo))
                {
                    IsBusy = false;
                    return;
                }

                // Id, NegativeRate and PositiveRate are read with .Value. A user missing one
                // throws InvalidOperationException, which the empty catch absorbs, leaving the
                // users added before it in the list.
                foreach (var item in response.Users)
                {
                    if(yourFollowersSelected)
                        Items.Add(new UserBasicViewModel(item.Id.Value) { NegativeRate = item.NegativeRate.Value, PositiveRate = item.PositiveRate.Value, Nick = item.Nick, FirstName = item.FirstName, LastName = item.LastName, BirthDate = item.BirthDate});
                    else
                        Items2.Add(new UserBasicViewModel(item.Id.Value) { NegativeRate = item.NegativeRate.Value, PositiveRate = item.PositiveRate.Value, Nick = item.Nick, FirstName = item.FirstName, LastName = item.LastName, BirthDate = item.BirthDate });
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
