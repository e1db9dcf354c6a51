/*
 * Drives the three-tab offer editor. SelectCommand saves the tab being left, sets the flag of the
 * tab that was picked, and animates an underline and the tab label to it. The current tab's enum
 * value indexes the label list and the layout list passed to the constructor, so both lists must
 * be ordered Data, Images, Map.
 */
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Tabs;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class OfferEditViewModel : BaseViewModel
    {
        private enum StackLayoutEnum { Data, Images, Map}
        private StackLayoutEnum _currentTab = StackLayoutEnum.Data;
        private OfferDataView _offerDataView;
        private OfferImagesView _offerImagesView;
        private OfferMapView _offerMapView;

        public string SubTitle { get; set; }

        private bool _dataIsSelected;
        public bool DataIsSelected
        {
            get => _dataIsSelected;
            set
            {
                SetProperty(ref _dataIsSelected, value);
            }
        }

        private bool _imagesIsSelected;
        public bool ImagesIsSelected
        {
            get => _imagesIsSelected;
            set
            {
                SetProperty(ref _imagesIsSelected, value);
            }
        }

        private bool _mapIsSelected;
        public bool MapIsSelected
        {
            get => _mapIsSelected;
            set
            {
                SetProperty(ref _mapIsSelected, value);
            }
        }

        public ICommand SelectCommand { get; private set; }

        public OfferEditViewModel(BoxView underLineAnimate, List<StackLayout> stackLayoutsList, List<Label> labelList, string offerName, INavigation navigation, OfferDataView dataView, OfferImagesView imagesView, OfferMapView mapView)
        {
            _offerDataView = dataView;
            _offerImagesView = imagesView;
            _offerMapView = mapView;


            Title = "Edycja oferty";
            SubTitle = offerName;
            // SubTitle is a plain auto-property, so its change is raised here by hand for
            // bindings.
            OnPropertyChanged("SubTitle");
            // Data is the initial tab, which matches the initial value of _currentTab.
            DataIsSelected = true;

            Navigation = navigation;

            SelectCommand = new Command<string>(selectedTab =>
            {
                uint animTime = 500;

                // The label of the tab being left turns gray at once; only the new tab's label is
                // animated.
                labelList[(int)_currentTab].TextColor = (Color)Application.Current.Resources["GrayColor"];

                // Only the Data and Map views are saved on leaving, and leaving Images saves
                // nothing. Picking the tab that is already current still saves it.
                switch (_currentTab)
                {
                    case StackLayoutEnum.Data:
                        {
                            _offerDataView.Save();
                            break;
                        }
                    case StackLayoutEnum.Map:
                        {
                            _offerMapView.Save();
                            break;
                        }
                }

                DataIsSelected = false;
                ImagesIsSelected = false;
                MapIsSelected = false;

                // An unknown name keeps _currentTab as it was with all three flags false, so the
                // underline and the label animate back to the tab just left.
                switch (selectedTab)
                {
                    case "Data":
                        {
                            DataIsSelected = true;
                            _currentTab = StackLayoutEnum.Data;
                            break;
                        }
                    case "Images":
                        {
                            ImagesIsSelected = true;
                            _currentTab = StackLayoutEnum.Images;
                            break;
                        }
                    case "Map":
                        {
                            MapIsSelected = true;
                            _currentTab = StackLayoutEnum.Map;
                            break;
                        }
                }

                // The underline moves to the tab's left edge minus its left margin and just below
                // it (Y + Height), keeping its own size, over 500 ms with CubicOut easing. For
                // example, a layout at X 100 with left margin 10, Y 0 and height 40 puts it at
                // (90, 40).
                underLineAnimate.LayoutTo(new Rectangle(stackLayoutsList[(int)_currentTab].X - stackLayoutsList[(int)_currentTab].Margin.Left, stackLayoutsList[(int)_currentTab].Y + stackLayoutsList[(int)_currentTab].Height, underLineAnimate.Width, underLineAnimate.Height), animTime, Easing.CubicOut);
                // The text fades from gray to black over the same 500 ms, and the callback reads
                // _currentTab each time it sets a colour.
                labelList[(int)_currentTab].ColorTo((Color)Application.Current.Resources["GrayColor"], (Color)Application.Current.Resources["BlackColor"], c => labelList[(int)_currentTab].TextColor = c, animTime);
            });
        }
    }
}
