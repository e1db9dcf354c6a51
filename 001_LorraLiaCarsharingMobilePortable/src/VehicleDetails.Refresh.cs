/*
 * Reloads the vehicle-details page each time the refresh button is tapped. The handler resets the
 * captions and chooses a vehicle id from the signed-in account or from a side-number lookup, then
 * fetches that vehicle's details. If the vehicle is busy with someone else, it shows an error and
 * leaves the page. Otherwise it fills in the status, range, battery icons, numbers and message,
 * and reloads the user's history. `_deviceId` (-1 for none), `_sideNumber`, `_deviceInfo` and
 * `App.MyAccount` carry the state between these steps and between taps.
 */
using LorraLia.Carsharing.Mobile.Portable.Resources;
using Scooter.Repo.Shared.ScooterServices.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Carsharing.Mobile.Portable
{
	public partial class VehicleDetails : ContentPage
	{
        
		/// <summary>
		/// Builds the page from its XAML and then stores each named element in its field for the
		/// handler below to use. `LoadFromXaml` has to run before the lookups, because they search
		/// the name scope it creates.
		/// </summary>
		private void __InitComponentRuntime() 
		{
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(VehicleDetails));
			VehicleDetailsLayoutSize = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.RowDefinition>(this, "VehicleDetailsLayoutSize");
			VehicleDetailsLayout = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "VehicleDetailsLayout");
			VehicleIcon = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Image>(this, "VehicleIcon");
			LabelState = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelState");
			LabelStateValue = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelStateValue");
			LabelRange = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelRange");
			LabelRangeValue = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelRangeValue");
			PowerIcon1 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Image>(this, "PowerIcon1");
			PowerIcon2 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Image>(this, "PowerIcon2");
			PowerIcon3 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Image>(this, "PowerIcon3");
			PowerIcon4 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Image>(this, "PowerIcon4");
			PowerIcon1g = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Image>(this, "PowerIcon1g");
			PowerIcon2g = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Image>(this, "PowerIcon2g");
			PowerIcon3g = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Image>(this, "PowerIcon3g");
			PowerIcon4g = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Image>(this, "PowerIcon4g");
			LabelRegistration = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelRegistration");
			LabelRegistrationValue = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelRegistrationValue");
			LabelSideNumber = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelSideNumber");
			LabelSideNumberValue = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelSideNumberValue");
			LabelReservationTo = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelReservationTo");
			LabelReservationToValue = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelReservationToValue");
			StackLayoutLight = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "StackLayoutLight");
			ButtonLightOn = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(this, "ButtonLightOn");
			ButtonLightOff = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(this, "ButtonLightOff");
			Message = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "Message");
			ButtonNavigate = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(this, "ButtonNavigate");
			LabelNavigate = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelNavigate");
			ButtonRefresh = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(this, "ButtonRefresh");
			LabelRefresh = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelRefresh");
			ButtonBugReport = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(this, "ButtonBugReport");
			LabelReportProblem = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelReportProblem");
			ButtonReserve = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(this, "ButtonReserve");
			LabelBookNow = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelBookNow");
			ButtonRunVehicle = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(this, "ButtonRunVehicle");
			LabelRun = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelRun");
			ButtonParkVehicle = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(this, "ButtonParkVehicle");
			LabelPaidParking = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelPaidParking");
			ButtonCancel = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(this, "ButtonCancel");
			LabelCancel = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelCancel");
			ButtonCancelRunning = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(this, "ButtonCancelRunning");
			LabelCancelRunning = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelCancelRunning");
			LabelYourRental = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "LabelYourRental");
			UserHistoryList = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "UserHistoryList");
			SlideMenu = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "SlideMenu");
			LoadingScreen = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ActivityIndicator>(this, "LoadingScreen");
		}

		/// <summary>
		/// Runs on every tap. The loading indicator is turned on first, and each path that ends
		/// normally turns it off again through `SetLoading(false)`.
		/// </summary>
		private async void Refresh_OnClicked(object sender, TappedEventArgs e)
		{
			SetLoading(true);

			// The captions are set again from `AppResources` on every refresh, not only once when
			// the page is built.
			LabelState.Text = AppResources.VehicleDetails_State;
			LabelRange.Text = AppResources.VehicleDetails_Range;
			LabelSideNumber.Text = AppResources.VehicleDetails_SideNumber;
			LabelRegistration.Text = AppResources.VehicleDetails_VehicleRegister;
			LabelNavigate.Text = AppResources.VehicleDetails_Navigate;
			LabelRefresh.Text = AppResources.VehicleDetails_Refresh;
			LabelReportProblem.Text = AppResources.Common_ReportProblem;
			LabelBookNow.Text = AppResources.Common_BookNow;
			LabelRun.Text = AppResources.VehicleDetails_Run;
			LabelPaidParking.Text = AppResources.VehicleDetails_PaidParking;
			LabelCancel.Text = AppResources.VehicleDetails_Cancel;
			LabelCancelRunning.Text = AppResources.VehicleDetails_End;
			LabelYourRental.Text = AppResources.VehicleDetails_YourRental;

			// The icon goes back to the scooter image here. Only the bike branch further down
			// replaces it, so each refresh starts from the scooter icon.
			VehicleIcon.Source = "scooterCleanIcon.png";
			// Clearing `_deviceInfo` makes the `_deviceInfo == null` check below fetch fresh
			// details, unless the side-number lookup has already supplied them.
			_deviceInfo = null; // every refresh reads the vehicle again
			
			
			//Pobierz deviceId
			if (_deviceId == -1)
			{
				// The fetched account is stored in `App.MyAccount` before its vehicles are
				// checked, because both busy checks read it later.
				var myAccount = await _client.GetMyAccount(App.IdentityToken);

				App.MyAccount = myAccount;

				if (myAccount != null)
				{
					// The using vehicle is checked second, so it overwrites the reserved one. An
					// account with reserved id 3 and using id 5 ends with `_deviceId` = 5.
					if (myAccount.ReservationDevice != null)
					{
						_deviceId = myAccount.ReservationDevice.Id;
					}
					if (myAccount.UsingDevice != null)
					{
						_deviceId = myAccount.UsingDevice.Id;
					}
				}
			}
            // A side-number lookup replaces whatever id the account gave. The busy check below
            // compares the account's vehicles with the vehicle found.
            if (_sideNumber != null)
			{
				//Czyli szuka jeszcze po numerza bocznym
				var getDeviceInfoByNumberResponse = await _client.GetDeviceInfoByNumber(_sideNumber, App.IdentityToken);

				// A null response skips this block, and `_deviceId` keeps whatever the account
				// gave.
				if (getDeviceInfoByNumberResponse != null)
				{
					// When the server reports an error, its message is shown and the whole
					// navigation stack is popped back to the root page.
					if (getDeviceInfoByNumberResponse.ErrorInfo.IsError)
					{
						await DisplayAlert(AppResources.Common_Error, getDeviceInfoByNumberResponse.ErrorInfo.ErrorMessage, AppResources.Common_Ok);
						await Navigation.PopToRootAsync();
						return;
					}
					//Pojazd zajety
					if (getDeviceInfoByNumberResponse.DeviceInfo.Status != "Free" && App.MyAccount.UsingDevice?.Id != getDeviceInfoByNumberResponse.DeviceInfo.Id && App.MyAccount.ReservationDevice?.Id != getDeviceInfoByNumberResponse.DeviceInfo.Id)
					{
						// A vehicle counts as busy when its status is anything other than exactly
						// "Free" and its id matches neither the user's using nor reserved vehicle.
						// For example, a non-free vehicle with id 7 passes when the user's
						// reservation is also 7.
						await DisplayAlert(AppResources.Common_Error, "Pojazd jest zajęty", AppResources.Common_Ok);
						await Navigation.PopToRootAsync();
						return;
					}

					// Keeping `DeviceInfo` here lets the `_deviceInfo == null` branch skip a
					// second request for the same vehicle.
					_deviceId = getDeviceInfoByNumberResponse.DeviceInfo.Id;
					_deviceInfo = getDeviceInfoByNumberResponse.DeviceInfo;
				}
			}

			try
			{
				// This is a fallback to the account loaded earlier. Here the using vehicle is
				// checked first and wins, which is the same precedence as above.
				if (_deviceId == -1)
				{
					if (App.MyAccount.UsingDevice != null)
					{
						_deviceId = App.MyAccount.UsingDevice.Id;
					}
					else if (App.MyAccount.ReservationDevice != null)
					{
						_deviceId = App.MyAccount.ReservationDevice.Id;
					}
				}

				if (_deviceId != -1)
				{
					// When a vehicle is found, the details row is sized to its content and shown.
					// The `else` branch hides it and collapses the row to height 0.
					VehicleDetailsLayoutSize.Height = GridLength.Auto;
					VehicleDetailsLayout.IsVisible = true;

					if (_deviceInfo == null)
					{
						// The request sends a fixed `GpsPoints` value, not the phone's position.
						var getDeviceInfoResponse = await _client.GetDeviceInfo(_deviceId, new GpsPoints() { Lat = 33, Lon = 12 }, App.IdentityToken);

						if (getDeviceInfoResponse != null)
						{
							// This is the same busy rule as in the side-number path, but it
							// compares against `_deviceId`.
							if (getDeviceInfoResponse.DeviceInfo.Status != "Free" && App.MyAccount.UsingDevice?.Id != _deviceId && App.MyAccount.ReservationDevice?.Id != _deviceId)
							{
								await DisplayAlert(AppResources.Common_Error, "Pojazd jest zajęty", AppResources.Common_Ok);
								await Navigation.PopToRootAsync();
								return;
							}

							_deviceInfo = getDeviceInfoResponse.DeviceInfo;
						}
						else //Jakis blad
						{
							// A null response pops only the current page, unlike the busy and
							// error cases, which pop back to the root.
							await Navigation.PopAsync();
							SetLoading(false);
							return;
						}
					}

					// A bike hides both range labels and swaps the icon. Other device types keep
					// the range visible.
					if (_deviceInfo.DeviceTypeId != null && _deviceInfo.DeviceTypeId == (int)DeviceTypeName.Rower)
					{
						LabelRangeValue.IsVisible = false;
						LabelRange.IsVisible = false;
						VehicleIcon.Source = "rower.png";
					}
					 
					SetStatus(_deviceInfo.Status);

					// The N0 format rounds to a whole number with group separators, so a range of
					// 37.6 shows as "38 km".
					LabelRangeValue.Text = $"{_deviceInfo?.Range.ToString("N0")} km";
					// When `ReservationTo` is null, the label text is set to null.
					LabelReservationToValue.Text = _deviceInfo.ReservationTo?.ToString("yy-MM-dd HH:mm:ss");

					// All eight icons are hidden first so that each branch below only needs to
					// turn on four of them: full ones from the left and grey ones for the rest.
					PowerIcon1.IsVisible = PowerIcon2.IsVisible = PowerIcon3.IsVisible = PowerIcon4.IsVisible = false;
					PowerIcon1g.IsVisible = PowerIcon2g.IsVisible = PowerIcon3g.IsVisible = PowerIcon4g.IsVisible = false;
					// The thresholds are strict. A range of 46 shows four full icons, 45 shows
					// three full and one grey, 15 shows one full and three grey, and 0, a negative
					// value or null falls through to four grey.
					if (_deviceInfo?.Range > 45)
					{
						PowerIcon1.IsVisible = true;
						PowerIcon2.IsVisible = true;
						PowerIcon3.IsVisible = true;
						PowerIcon4.IsVisible = true;
					}
					else if (_deviceInfo?.Range > 30)
					{
						PowerIcon1.IsVisible = true;
						PowerIcon2.IsVisible = true;
						PowerIcon3.IsVisible = true;
						PowerIcon4g.IsVisible = true;
					}
					else if (_deviceInfo?.Range > 15)
					{
						PowerIcon1.IsVisible = true;
						PowerIcon2.IsVisible = true;
						PowerIcon3g.IsVisible = true;
						PowerIcon4g.IsVisible = true;
					}
					else if (_deviceInfo?.Range > 0)
					{
						PowerIcon1.IsVisible = true;
						PowerIcon2g.IsVisible = true;
						PowerIcon3g.IsVisible = true;
						PowerIcon4g.IsVisible = true;
					}
					else
					{
						PowerIcon1g.IsVisible = true; 
						PowerIcon2g.IsVisible = true;
						PowerIcon3g.IsVisible = true;
						PowerIcon4g.IsVisible = true;
					}
					 
					LabelSideNumberValue.Text = _deviceInfo?.DeviceNumber;
					LabelRegistrationValue.Text = _deviceInfo?.RegisterNumber;


					Message.Text = _deviceInfo?.Message;
					// The message is hidden when it is null, empty or only whitespace.
					Message.IsVisible = !string.IsNullOrWhiteSpace(Message.Text);
					 
					SetLoading(false); 
				}
				else
				{
					VehicleDetailsLayout.IsVisible = false;
					VehicleDetailsLayoutSize.Height = 0;
					SetLoading(false);
				}
			}
			catch (System.Exception ex)
			{
				// After a caught exception the loader is turned off and the exception message is
				// shown. Execution then continues to the history refresh below.
				SetLoading(false);
				await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
			}
			// This runs after the normal path and after a caught exception, but not after any of
			// the early returns above.
			RefreshUserHistory();
			ButtonRefresh.IsVisible = true;
		}
	}
}
