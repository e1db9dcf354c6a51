/*
 * Feeds a ListView with pages of offers fetched from the web service and keeps a filter panel in
 * step with the shared App.MainRoot.OffersFilter. FilterModel refers to that same object, so
 * changes from the price and title fields or the checkboxes take effect on the next page request.
 * Each change empties Items and loads again. Reaching the last row asks for the next page.
 * Scrolling slides the logo and header out of view or back, and can close the filter panel.
 */
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using LorraLia.Hi.MobileApp.Views.Controls;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.Models.ListViewItems;

namespace LorraLia.Hi.MobileApp.ViewModels
{
    public class OffersListViewModel : BaseViewModel
    {
        public OffersFilter FilterModel { get; set; }
        public ObservableCollection<OfferItemViewModel> Items { get; set; }
        public List<CheckBoxView> CheckBoxViews { get; set; }
        private ListView _listView;
        private List<CheckBoxView> _offerPropertyFilterList;

        private bool _blockFilter;
        // Set while the filter boxes are built: their pre-checks must not save a half-built filter.
        private bool _buildingFilter;
        /// <summary>
        /// Only writes through IsShowFilter notify the three bound properties that depend on this
        /// flag.
        /// </summary>
        public bool _isShowFilter;
        public bool IsShowFilter
        {
            get => _isShowFilter;
            set
            {
                if (_isShowFilter != value)
                {
                    _isShowFilter = value;
                    OnPropertyChanged(nameof(IsShowFilter));
                    OnPropertyChanged(nameof(IsHideFilter));
                    OnPropertyChanged(nameof(ShowFilterBorder));
                }
            }
        }
        public bool IsHideFilter => !_isShowFilter;

        public string MaxPrice
        {
            // A null limit gives an empty string here, since a Nullable<int> without a value
            // prints as "".
            get => FilterModel.MaxPrice.ToString();
            set
            {
                // Text that does not parse, such as an empty field, clears the limit and reloads
                // the list.
                int maxPrice = 0;
                if(int.TryParse(value, out maxPrice))
                {
                    FilterModel.MaxPrice = maxPrice;
                    SaveFilterAndRefreshList();
                }
                else
                {
                    FilterModel.MaxPrice = null;
                    SaveFilterAndRefreshList();
                }

            }
        }

        public string MinPrice
        {
            get => FilterModel.MinPrice.ToString();
            set
            {
                int minPrice = 0;
                // "150" sets the minimum to 150 and reloads; any text that does not parse clears
                // it and reloads.
                if (int.TryParse(value, out minPrice))
                {
                    FilterModel.MinPrice = minPrice;
                    SaveFilterAndRefreshList();
                }
                else
                {
                    FilterModel.MinPrice = null;
                    SaveFilterAndRefreshList();
                }
            }
        }

        public string OfferTitle
        {
            get => FilterModel.OfferTitle;
            set
            {
                // Retyping the same title does not start another load.
                if (FilterModel.OfferTitle != value)
                { 
                    FilterModel.OfferTitle = value;
                    SaveFilterAndRefreshList();
                }

            }
        }

        public Color ShowFilterBorder
        {
            get => _isShowFilter? Color.Black: Color.WhiteSmoke ;
        }

        public ICommand LoadItemsCommand { get; private set; }
        public ICommand ViewMapCommand { get; private set; }
        public ICommand ShowFilterCommand { get; private set; }
        public ICommand SaveFilterCommand { get; private set; }
        public ICommand LoginCommand { get; private set; }

        /// <summary>
        /// Last reported vertical offset, compared with each new Scrolled event to tell the
        /// direction.
        /// </summary>
        private double ScrollY;
        public OffersListViewModel(INavigation navigation, ListView listView, StackLayout offerTypeFilterList, LogoHi logo, StackLayout stackLayout, AbsoluteLayout listViewLayout, List<CheckBoxView> offerPropertyFilterList)
        {
            Title = "Main";
            Navigation = navigation;
            _offerPropertyFilterList = offerPropertyFilterList;

            Items = new ObservableCollection<OfferItemViewModel>();
            _listView = listView;
            // The ListView is bound to Items once here, so every later Clear and Add shows on
            // screen directly.
            _listView.ItemsSource = Items;
            _listView.ItemAppearing += (sender, e) => {
                if (IsBusy || Items.Count == 0)
                {
                    return;
                }
                var item = e.Item;
                // With 20 rows, Items[19] appearing triggers the next page; the IsBusy check above
                // stops repeated triggers during a load.
                if (item == Items[Items.Count - 1])
                    ExecuteLoadItemsCommand();
            };
            _listView.Scrolled += async (sender, e) =>
            {
                if (e.ScrollY > ScrollY)
                {
                    // On iOS the header stays until the list is at least 100 units down; other
                    // platforms hide it on any downward move.
                    if (Device.RuntimePlatform != Device.iOS || e.ScrollY >= 100)
                    {
                        await Task.WhenAll(stackLayout.TranslateTo(logo.TranslationX, -logo.Height, 500),
                            logo.TranslateTo(logo.TranslationX, -(logo.Height + 10), 500));
                    }

                    // _blockFilter is set by SaveFilterAndRefreshList, so the reload after a
                    // filter change does not close the panel the user is working in.
                    if (!_blockFilter)
                    {
                        IsShowFilter = false;

                        await listView.TranslateTo(logo.TranslationX,  0 , 500);
                    }


                }
                else if (e.ScrollY < ScrollY)
                {
                    await Task.WhenAll(stackLayout.TranslateTo(logo.TranslationX, 0, 500),
                        logo.TranslateTo(logo.TranslationX, 0, 500));

                    if (!_blockFilter)
                    {
                        IsShowFilter = false;

                        await listView.TranslateTo(logo.TranslationX, 0, 500);
                    }

                }

                // An event with an unchanged offset clears the block, so later scrolling can close
                // the panel again.
                if (e.ScrollY == ScrollY)
                {
                    _blockFilter = false;
                }

                // When the offset is reported as -1 after a positive one and there are at least 10
                // rows, the list jumps without animation to the tenth row from the end.
                if (e.ScrollY == -1 && ScrollY > 0 && Items.Count >= 10)
                {
                    _listView.ScrollTo(Items[Items.Count - 10], ScrollToPosition.End, false);
                }

                ScrollY = e.ScrollY;


            };
            // This runs before FilterModel is assigned below; the _buildingFilter guard keeps
            // SaveFilter from being reached while FilterModel is still unset.
            InitTypeOfferFilter(offerTypeFilterList);
            LoadItemsCommand = new Command(() =>
            {
                Items.Clear();
                ExecuteLoadItemsCommand();
            });
            LoginCommand = new Command(async () =>
            {
                if (App.MainRoot.MyAccount != null)
                    await Navigation.PushAsync(new MyAccountPage());
                else
                    await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Login);
            });

            ViewMapCommand = new Command(async () =>
            {
                await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Map);
            });

            ShowFilterCommand = new Command(async () =>
            {
                IsShowFilter = !IsShowFilter;
                if (IsShowFilter)
                {
                    // Showing the panel slides the list down by twice the header height; hiding it
                    // moves the list back to 0.
                    await listView.TranslateTo(logo.TranslationX, stackLayout.Height * 2, 500);
                }
                else
                {
                    await listView.TranslateTo(logo.TranslationX, 0, 500);
                }
            });
 
            FilterModel = App.MainRoot.OffersFilter;
            // Bindings to LoginText and LoginImage re-read their values whenever a menu refresh
            // message arrives.
            MessagingCenter.Subscribe<MenuViewModel>(this, "RefreshMenu",
            (obj) =>
            {
                Refresh();
            });
        }

        /// <summary>
        /// Builds five offer-type boxes with ids 1, 2, 3, 4 and 0. Each starts checked when the
        /// saved filter's OfferTypes holds its id, and unchecked when the filter or that list is
        /// null. The container is cleared first, so calling this again does not add duplicate
        /// boxes.
        /// </summary>
        public void InitTypeOfferFilter(StackLayout offerTypeFilterList)
        {
            _buildingFilter = true;
            CheckBoxViews = new List<CheckBoxView>();

            offerTypeFilterList.Children.Clear();

            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(1, false, "Impreza", null, null)), App.MainRoot.OffersFilter?.OfferTypes?.Contains(1) ?? false, SaveFilterAndRefreshList));
            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(2, false, "Jedzenie", null, null)), App.MainRoot.OffersFilter?.OfferTypes?.Contains(2) ?? false, SaveFilterAndRefreshList));
            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(3, false, "Sportowe", null, null)), App.MainRoot.OffersFilter?.OfferTypes?.Contains(3) ?? false, SaveFilterAndRefreshList));
            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(4, false, "Rock & Roll", null, null)), App.MainRoot.OffersFilter?.OfferTypes?.Contains(4) ?? false, SaveFilterAndRefreshList));
            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(0, false, "Inne", null, null)), App.MainRoot.OffersFilter?.OfferTypes?.Contains(0) ?? false, SaveFilterAndRefreshList));

            // The three property boxes are set up only while the first has no view model, so a
            // second call keeps their state; the list must hold at least three boxes.
            if(_offerPropertyFilterList[0].viewModel == null)
            {
                _offerPropertyFilterList[0].Init(new CheckBoxModel(new CheckBoxDto(0, false, "Automatyczna akceptacja", null, null)), App.MainRoot.OffersFilter?.OfferProperty?.Contains("AutomaticApproval") ?? false, SaveFilterAndRefreshList);
                _offerPropertyFilterList[1].Init(new CheckBoxModel(new CheckBoxDto(1, false, "Własny alcohol", null, null)), App.MainRoot.OffersFilter?.OfferProperty?.Contains("OwnAlcohol") ?? false, SaveFilterAndRefreshList);
                _offerPropertyFilterList[2].Init(new CheckBoxModel(new CheckBoxDto(2, false, "+18", null, null)), App.MainRoot.OffersFilter?.OfferProperty?.Contains("Majority") ?? false, SaveFilterAndRefreshList);
            }
            foreach (var item in CheckBoxViews)
            {
                offerTypeFilterList.Children.Add(item);
            }
            _buildingFilter = false;

        }

        async void ExecuteLoadItemsCommand()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.", "")), true);
                    IsBusy = false;
                    return;
                }

                // The ids already shown go to the service, which uses them to return the next page
                // rather than the first one again.
                List<long> itemIds = Items.Select(o => o.Offer.Item.Id.Value).ToList();
                var OfferList = await App.MainRoot.HiClient.GetOffersNextPage(App.MainRoot.CurrentUser, itemIds, App.MainRoot.OffersFilter, App.MainRoot.DeviceStruct);

                // A failed check leaves Items as it was.
                var ifSuccess = await App.MainRoot.CheckResponse(OfferList.ErrorInfo);
                if (!ifSuccess)
                {
                    IsBusy = false;
                    return;
                }

                foreach (var item in OfferList.Offers)
                    Items.Add(new OfferItemViewModel(item, Navigation));
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
                // Exceptions are caught above, so a failed request still ends here with IsBusy
                // cleared before any pending refresh runs.
                RunPendingRefresh(LoadItemsCommand);
            }

        }

        /// <summary>
        /// Rebuilds the filter from the boxes every time, never adding to the previous filter. The
        /// latitude and longitude bounds and AllOffers are always reset, so a filter saved here
        /// carries no area.
        /// </summary>
        void SaveFilter()
        {
            FilterModel.OfferTypes = CheckBoxViews.Where(ot => ot.viewModel.IsChecked).Select(ot => ot.viewModel?.Id).ToList();
            FilterModel.AllOffers = false;
            FilterModel.MaxLat = null;
            FilterModel.MaxLon = null;
            FilterModel.MinLat = null;
            FilterModel.MinLon = null;
            FilterModel.OfferProperty.Clear();

            foreach (var item in _offerPropertyFilterList)
            {
                if (item.viewModel.IsChecked)
                {
                    // The ids map to the same strings InitTypeOfferFilter checks for; with ids 0
                    // and 2 checked, OfferProperty becomes ["AutomaticApproval", "Majority"].
                    switch(item.viewModel.Id)
                    {
                        case 0:
                            FilterModel.OfferProperty.Add("AutomaticApproval");
                            break;
                        case 1:
                            FilterModel.OfferProperty.Add("OwnAlcohol");
                            break;
                        case 2:
                            FilterModel.OfferProperty.Add("Majority");
                            break;
                    }
                    
                 }

            }
        }
        /// <summary>
        /// The entry point for every filter input: the price and title setters and all checkbox
        /// callbacks.
        /// </summary>
        void SaveFilterAndRefreshList()
        {
            if (_buildingFilter)
                return;
            _blockFilter = true;
            SaveFilter();
            // A change during a load reloads the list once that load ends.
            if (DeferRefreshWhileBusy())
                return;
            Items.Clear();
            ExecuteLoadItemsCommand();
        }
        public void Refresh()
        {
            OnPropertyChanged("LoginText");
            OnPropertyChanged("LoginImage");
        }

    }
}
