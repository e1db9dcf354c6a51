/*
 * Code-behind for the forgot-password screen: it binds a new view model and, on each appearance,
 * refreshes the menu and pads the page for iOS safe areas.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace LorraLia.Hi.MobileApp.Views.Pages {

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ForgotPasswordPage : ContentPage {

		#region Constants

		#endregion

		#region Attributes

		ForgotPasswordViewModel _viewModel;

		#endregion

		#region Constructors

		public ForgotPasswordPage() {
			this.InitializeComponent();
			// The chained assignment makes the field and the binding context refer to the same
			// view model instance.
			this.BindingContext = this._viewModel = new ForgotPasswordViewModel();
		}

		#endregion

		#region Properties

		#endregion

		#region Events

		protected override void OnAppearing() {

			this.Menu.OnAppearing(true);

			if (Device.RuntimePlatform == Device.iOS) {
				// get safe area insets
				Thickness safeInsets = On<iOS>().SafeAreaInsets();

				// A zero inset, reported on devices without a notch, falls back to a fixed top so
				// content clears the status bar.
				if (safeInsets.Top <= 0) safeInsets.Top = 20; // status bar height
				safeInsets.Bottom = 0; // hide toolbar height

				// Only iOS gets this padding; other platforms keep whatever padding the XAML sets.
				this.Padding = safeInsets;
			}
		}

		#endregion

		#region Methods

		#endregion

	}
}
