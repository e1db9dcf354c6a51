using System.ComponentModel;
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.ViewModels;
using LorraLia.Hi.MobileApp.Views.Controls;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.GoogleMaps;
using static LorraLia.Hi.MobileApp.App;

namespace LorraLia.Hi.MobileApp.Views
{
    [DesignTimeVisible(false)]
    public partial class OffersGoogleMapPage : ContentPage
    {
        private OffersGoogleMapViewModel _viewModel;

        // Built by InitializeComponent in OffersGoogleMapPage.Layout.cs.
        private Xamarin.Forms.GoogleMaps.Clustering.ClusteredMap map;
        private StackLayout OfferTypeFilterList;
        private AbsoluteLayout OfferDetail;
        private MenuButton Menu;

        public OffersGoogleMapPage()
        {
            InitializeComponent();

            // The view model holds the map, detail panel and filter list controls directly, so it
            // must be built after InitializeComponent creates them.
            BindingContext = _viewModel = new OffersGoogleMapViewModel(Navigation, map, OfferDetail, OfferTypeFilterList);
        }

        async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Location is refreshed on each appearance, before the view model's own appearing step
            // runs.
            App.MainRoot.UpdateLocation();

            //عند فتح القائمه الأساسية نسبب إظهار زر القائمه الفرعيه نقوم بتجاوز هذه الإشكاليه عند عرض هذه الصفحه
            //وذلك بإخفاء زر قائمه الصفحه الحاليه
            Menu.OnAppearing(true);

            _viewModel.OnAppearing();


            if (Device.RuntimePlatform == Device.iOS)
            {
                //نرجع حواف الأمان لهاتف الأيفون التي نقوم بتعيينها هنا للحالات التي يكون فيها الشريط العلوي مخفي ولايظهر
                var thickness = On<iOS>().SafeAreaInsets();

                //نقوم بتعيين الحافه العلوى بالأرتفاع التقليدي في حال كان صفر
                if (thickness.Top <= 0)
                {
                    // When the inset reports no top margin, a fixed 20-unit top is used instead,
                    // so content keeps clear of the status bar rather than starting at the screen
                    // edge.
                    thickness.Top = 20;
                }

                //نقوم بتعيين جميع الحواف السفلية بصفر
                thickness.Bottom = 0;

                // Padding is recomputed on every appearance, because the insets are only read here
                // and may differ between visits.
                Padding = thickness;
            }
        }
    }
}
