/*
 * Shows profile information: the constructor builds the view, then binds a new
 * ProfileInformationViewModel, and Init passes profile data on to it. Init must come after
 * construction.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileInformationView : ContentView
    {
        /// <summary>
        /// Same object as BindingContext, so Init reaches the bound view model.
        /// </summary>
        private ProfileInformationViewModel _viewModel;

        private CarouselView OffersAsHostCarousel;
        private CarouselView OffersAsGuestCarousel;

        public ProfileInformationView()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the view model receives the carousel fields and
            // Navigation as they stand at that point.
            BindingContext = _viewModel = new ProfileInformationViewModel(OffersAsHostCarousel, OffersAsGuestCarousel, Navigation);
        }

        public void Init(string tikTokText, string instagramText, string facebookText, string localization, string state, long userId, bool isLooking)
        {
            // Every argument passes through unchanged; this view adds no checks of its own.
            _viewModel.Init(tikTokText, instagramText, facebookText, localization, state, userId, isLooking);
        }

        // The carousels' item template loaders (see InitializeComponent); both build the offer row of ProfileHeaderTemplate.
        private sealed class OffersAsHostItemTemplate
        {
            internal object[] parentValues;
            internal object root;
            /// <summary>
            /// Each call creates a fresh ProfileHeaderTemplate, so nothing is shared between loads.
            /// </summary>
            internal object LoadDataTemplate() => new ProfileHeaderTemplate().LoadDataTemplate();
        }

        private sealed class OffersAsGuestItemTemplate
        {
            internal object[] parentValues;
            internal object root;
            internal object LoadDataTemplate() => new ProfileHeaderTemplate().LoadDataTemplate();
        }
    }
}
