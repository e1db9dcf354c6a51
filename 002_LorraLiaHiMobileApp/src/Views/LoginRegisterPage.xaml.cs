/*
 * Sets up a combined login and register page. After loading its XAML, it passes the underline box
 * view, the two stack layouts, the two labels and the page's navigation to a view model, which
 * also becomes the binding context. Each time the page appears, it refreshes the menu, and on iOS
 * it pads the page by the safe-area insets.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using LorraLia.Hi.MobileApp.Views.Controls;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoginRegisterPage : ContentPage
	{	
		private LoginRegisterViewModel _viewModel;
		
		public LoginRegisterPage()
		{
			InitializeComponent ();
			
			RegisterView.OnAppearing();

			// Each list holds the register entry first and the login entry second, so the two
			// lists line up by position.
			List<StackLayout> stackLayouts = new List<StackLayout>() {RegisterStackLayout, LoginStackLayout };
			List<Label> labels = new List<Label>() { RegisterLabel, LoginLabel };
			
			BindingContext = _viewModel = new LoginRegisterViewModel(UnderLineBoxView, stackLayouts, labels, Navigation);
		}

		protected override void OnAppearing()
		{
			Menu.OnAppearing(true);
			
			if (Device.RuntimePlatform == Device.iOS)
			{
				Thickness t = this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
				// When no top inset is reported, a top padding of 20 is used instead; the bottom
				// inset is always dropped.
				if (t.Top <= 0) t.Top = 20;
				t.Bottom = 0;
				this.Padding = t;
			}
		}
	}
}
