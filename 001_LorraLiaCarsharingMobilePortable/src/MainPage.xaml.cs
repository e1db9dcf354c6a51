/*
 * The app's start page localizes its labels, tries a silent login from stored credentials and
 * routes the user to the other pages. When it appears, it first checks static data left on
 * MyAccountPage or BugReportingPage and reopens that page instead of refreshing itself. Handlers
 * that need a logged-in user check App.IdentityToken and send guests to PermisionsPage with the
 * name of the page they wanted. App.MyAccount and App.IdentityToken hold the login state, which
 * this page reads, sets on auto-login and clears on logout. A language change updates
 * AppResources, the platform locale, the stored culture and, for logged-in users, the server, then
 * relabels the page.
 */
using LorraLia.Carsharing.Mobile.Portable.Interfaces;
using LorraLia.Carsharing.Mobile.Portable.Resources;
using LorraLia.Carsharing.Mobile.Portable.Tools;
using System;
using System.Globalization;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;
using LorraLia.Carsharing.Mobile.Portable.Model;

using Plugin.Geolocator;
using Scooter.Repo.Shared.Tools;
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms.Internals;

namespace LorraLia.Carsharing.Mobile.Portable {
    [XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class MainPage : ContentPage {        
		
		public MainPage () {			
			InitializeComponent ();
		}

        /// <summary>
        /// Runs only when an ILogin service is registered and no account is loaded yet. The email
        /// and password are stripped, and the password is hashed through ILogin before the token is
        /// tested. Every exception is swallowed, so any failure leaves the user logged out with no
        /// message.
        /// </summary>
        private async void AutoLogin()
        {
            try
            {
                var locator = DependencyService.Get<ILogin>();
                if (locator != null && App.MyAccount == null)
                {
                    PermissionLoginToStore savedLogin = PermissionHelper.GetLogin();
                    // With no stored credentials there is nothing to try, and the user stays a
                    // guest.
                    if (savedLogin == null) return;
                    IdentityToken identityToken = new IdentityToken
                    {
                        Email = Helper.Strip(savedLogin?.Login),
                        SecretHash = Consts.SecretHash,
                        PassMd5 = locator.GetMd5(Helper.Strip(savedLogin?.Password))
                    };

                    ScooterClient _client = new ScooterClient();
                    var testLogin = await _client.TestLogin(identityToken);
                    // The comparison to false treats a null response the same as an error, so only
                    // an explicit success logs in.
                    if (testLogin?.IsError == false)
                    {
                        // The token is stored before the account fetch, so if GetMyAccount throws,
                        // the token stays set while MyAccount remains null.
                        App.IdentityToken = identityToken;
                        App.MyAccount = await _client.GetMyAccount(App.IdentityToken);
                        // Refreshes the menu's login state once the account is loaded.
                        SlideMenuControl.SetLogin();
                    }
                }
            }
            catch (Exception)
            {
            }           
        }
        
        /// <summary>
        /// Builds the page's text from the saved culture. If none is saved, pl-PL is used.
        /// </summary>
        private void SetResources() {
			string culture = PermissionHelper.GetUserCulture();
            if (string.IsNullOrEmpty(culture))
            {
                culture = "pl-PL";
            }

			CultureInfo ci = !string.IsNullOrWhiteSpace(culture) ? new CultureInfo(culture): DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
			AppResources.Culture = ci;
			
			// Picks the flag icon from the culture name. Any name not listed, for example en-GB,
			// shows the Polish flag.
			switch (ci.ToString()) {
				case "en-US":
					SelectedLanguage.Source = "UnitedKingdomIcon.png";
					break;
				case "pl-PL":
					SelectedLanguage.Source = "PolandIcon.png";
					break;
				case "de-DE":
					SelectedLanguage.Source = "GermanIcon.png";
					break;
                case "fr-FR":
                    SelectedLanguage.Source = "FranceIcon.png";
                    break;
                case "cs-CZ":
                    SelectedLanguage.Source = "CzechIcon.png";
                    break;
                case "zh-CN":
                    SelectedLanguage.Source = "ChinaIcon.png";
                    break;
                case "sk-SK":
                    SelectedLanguage.Source = "SlovakiaIcon.png";
                    break;
                case "sv-SE":
                    SelectedLanguage.Source = "SwedenIcon.png";
                    break;
                case "es-ES":
                    SelectedLanguage.Source = "SpainIcon.png";
                    break;
                case "ru-RU":
                    SelectedLanguage.Source = "RussiaIcon.png";
                    break;
                default:
					SelectedLanguage.Source = "PolandIcon.png";
					break;
			}
			
			LabelCurrentAppVersion.Text = AppResources.MainPage_CurrentAppVersion + "  19.07.28";
			LabelAppName.Text = AppResources.MainPage_AppName;
			LabelInfoContents.Text = AppResources.MainPage_InfoContent;
			LabelRightsReserved.Text = AppResources.MainPage_RightsReserved;
			LabelMap.Label = AppResources.Common_Map;
			LabelMyAccount.Label = AppResources.MainPage_MyAccount;
			LabelVehicles.Label = AppResources.MainPage_Vehicles;
			labelHeaderInfo.Text = AppResources.MainPage_AppVersion;

			LabelScanner.Label = AppResources.MainPage_Scanner;
			ButtonInfoOk.Text = AppResources.Common_Ok;

			// The slide menu relabels itself from the same AppResources culture.
			SlideMenuControl.SetResources();
		}

		/// <summary>
		/// A pending MyAccountPage or BugReportingPage DTO makes this page push that page at once.
		/// In that case base.OnAppearing, relabeling and auto-login are skipped.
		/// </summary>
		protected override void OnAppearing () {
			if (MyAccountPage.myAccountDataDto != null) {
				Navigation.PushAsync(new MyAccountPage());
			} else if (BugReportingPage.deviceNoteDto != null) {
				Navigation.PushAsync(new BugReportingPage(""));
			} else {

				base.OnAppearing();
			    SetResources();
                // AutoLogin is not awaited, so the SetLogin call below shows the state from before
                // login finishes. AutoLogin calls SetLogin again when it succeeds.
                AutoLogin();
                SlideMenuControl.SetLogin();

                try
				{                
                    // Location listening is stopped each time this page shows, and any exception
                    // is ignored.
                    CrossGeolocator.Current.StopListeningAsync();
                }
                catch (Exception)
                {
                }           
            }
		}

		private void ShowVersionInfo(object sender, EventArgs e) {
			Popup.IsEnabled = true;
			Popup.IsVisible = true;
		}

		private void HidePopup (object sender, EventArgs e) {
			Popup.IsEnabled = false;
			Popup.IsVisible = false;
		}

		/// <summary>
		/// Disables the page content and shows the loading overlay. The handlers below wrap each
		/// navigation in a true/false pair of calls.
		/// </summary>
		private void SetLoading(bool isLoading) {
            Content.IsEnabled = !isLoading;
            LoadingScreen.IsVisible = isLoading;
		}

		private void CloseMenus(object sender, EventArgs e) {
			SlideMenu.IsVisible = false;
			SlideMenu.IsEnabled = false;
			LanguageMenu.IsVisible = false;
			LanguageMenu.IsEnabled = false;
		}

		/// <summary>
		/// Visibility and enabled state are flipped together. CloseMenus sets both to false, so the
		/// two flags stay paired.
		/// </summary>
		private void OnSlideMenu(object sender, EventArgs e) {
			SlideMenu.IsVisible = !SlideMenu.IsVisible;
			SlideMenu.IsEnabled = !SlideMenu.IsEnabled;
		}

		private void OnSlideLanguage(object sender, EventArgs e) {
			LanguageMenu.IsVisible = !LanguageMenu.IsVisible;
			LanguageMenu.IsEnabled = !LanguageMenu.IsEnabled;
		}

		/// <summary>
		/// Clears both parts of the shared login state before returning to the root page.
		/// </summary>
		private async void OnMainMenuButtonLogout(object sender, System.EventArgs e) {
            App.MyAccount = null;
            App.IdentityToken = null;            
            await Navigation.PopToRootAsync();
        }

        private async void OnMainMenuButtonLogin(object sender, System.EventArgs e)
        {
            SetLoading(true);
            await Navigation.PushAsync(new PermisionsPage("MainPage", -1));
            SetLoading(false);
        }

        /// <summary>
        /// Guests are sent to the login page. Logged-in users get a barcode scanner whose result
        /// opens VehicleDetails for the scanned text.
        /// </summary>
        private async void OnCallScannerPage(object sender, System.EventArgs e)
        {
            SetLoading(true);
            if (App.IdentityToken == null)
            {
                await Navigation.PushAsync(new PermisionsPage("MainPage", -1));
            }
            else
            {
                try
                {                    
                    ZXingScannerPage scanPage = new ZXingScannerPage();
                    scanPage.OnScanResult += (result) =>
                    {
                        // Scanning stops on the first result, so later reads cannot queue more
                        // navigations.
                        scanPage.IsScanning = false;
                        
                        // The scan callback may fire off the UI thread, so navigation runs on the
                        // main thread. It pops the scanner first, so VehicleDetails replaces it on
                        // the stack.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PopAsync();
                            await Navigation.PushAsync(new VehicleDetails(result.Text));
                        });
                    };

                    await Navigation.PushAsync(scanPage);
                }
                catch (Exception)
                {
                }
            }
            // The overlay is cleared once the scanner page is pushed, not when a code is read.
            SetLoading(false);
        }

        /// <summary>
        /// Asks for location permission if it is not yet granted. The map opens whatever the user
        /// answers.
        /// </summary>
        private async void OnCallGoToOsMap(object sender, System.EventArgs e) {   
			if (await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.LocationWhenInUse) != PermissionStatus.Granted) {
				var perResult = await CrossPermissions.Current.RequestPermissionsAsync(Permission.LocationWhenInUse);
			}

			try {
				SetLoading(true);
				// Only a logged-in account with UseGoogleMap set gets the Google map. Guests and
				// all other accounts get MapsOSPage.
				if (App.MyAccount != null && App.MyAccount.UseGoogleMap) {
					await Navigation.PushAsync(new MapsGooglePage());
				} else {
					await Navigation.PushAsync(new MapsOSPage());
				}
				SetLoading(false);
			} catch (Exception) {
				SetLoading(false);
				return;
			}
 		}

		private async void OnCallGoToVehicleDetails(object sender, System.EventArgs e) {
			SetLoading(true);
			if (App.IdentityToken == null) {
				await Navigation.PushAsync(new PermisionsPage("VehicleDetails", -1));
			} else {
				// Without a scanned code, VehicleDetails is opened with its parameterless
				// constructor.
				await Navigation.PushAsync(new VehicleDetails());
			}
			SetLoading(false);
		}

		private async void OnCallGoToPaymentPage(object sender, System.EventArgs e) {
			SetLoading(true);
			if (App.IdentityToken == null) {
				await Navigation.PushAsync(new PermisionsPage("PaymentPage", -1));
			} else {
				await Navigation.PushAsync(new PaymentPage());
			}
			SetLoading(false);
		}

		private async void OnCallMyAccount(object sender, System.EventArgs e) {
			SetLoading(true);
			if (App.IdentityToken == null) {
				await Navigation.PushAsync(new PermisionsPage("MyAccountPage", -1));
			} else {
                await Navigation.PushAsync(new MyAccountPage());
            }
			SetLoading(false);
		}

		private async void OnCallContact(object sender, System.EventArgs e) {
			SetLoading(true);
			await Navigation.PushAsync(new ContactPage());
			SetLoading(false);
		}

		/// <summary>
		/// Applies a new culture locally, persists its name and, when logged in, sends it to the
		/// server. Any exception shows an error alert. SetResources still runs afterwards, so the
		/// labels follow whatever culture AppResources ended up with.
		/// </summary>
		private async void SetCulture(CultureInfo ci) {
			CloseMenus(null, null);
			try {
				AppResources.Culture = ci;
				DependencyService.Get<ILocalize>().SetLocale(ci);
                PermissionHelper.SaveUserCulture(ci.Name);

                ScooterClient _scooterClient = new ScooterClient();
                // Guests only change the language locally.
                if (App.IdentityToken != null)
                    await _scooterClient.SetLanguage(ci.ToString(), App.IdentityToken);

            } catch (Exception) {
				await DisplayAlert(AppResources.Common_Error, AppResources.MainPage_LanguageChangeError, AppResources.Common_Ok);
			}

			SetResources();
		}

		/// <summary>
		/// Each flag handler builds its culture and passes it to SetCulture.
		/// </summary>
		private void OnUkClick(object sender, EventArgs e) {
            CultureInfo ci = new CultureInfo("en-US");
            SetCulture(ci);
		}

		private void OnPolandClick(object sender, EventArgs e) {
            CultureInfo ci = new CultureInfo("pl-PL");
            SetCulture(ci);
		}

        /// <summary>
        /// Opens the link in the system browser through Device.OpenUri.
        /// </summary>
        private void OnCallFacebookLink(object sender, EventArgs e)
        {
			Device.OpenUri(new Uri("http://brilanex.example/"));
		}

		private void OnCallLinkedinLink(object sender, EventArgs e) {
			Device.OpenUri(new Uri("http://brilanex.example/"));
		}

		private void OnCallInstagramLink(object sender, EventArgs e) {
			Device.OpenUri(new Uri("http://brilanex.example/"));
		}

		private void OnCallYouTubeLink(object sender, EventArgs e) {
			Device.OpenUri(new Uri("http://brilanex.example/"));
		}

		private void OnCallLorraliaSite(object sender, EventArgs e) {
			Device.OpenUri(new Uri("http://brilanex.example/"));
		}
	}
}
