using LorraLia.Carsharing.Mobile.Portable.ApplicationControls;
using LorraLia.Carsharing.Mobile.Portable.Resources;
using Scooter.Repo.Shared;
using Scooter.Repo.Shared.ScooterServices.Common;
using Scooter.Repo.Shared.ScooterServices.GetUserHistory;
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.ScooterServices.Parking;
using Scooter.Repo.ScooterServices.Reservation;
using Scooter.Repo.ScooterServices.StartUsing;
using Scooter.Repo.ScooterServices.StopUsing;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Carsharing.Mobile.Portable
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VehicleDetails : ContentPage
	{
		ScooterClient _client;
		DeviceInfo _deviceInfo;
		int _deviceId;
		string _sideNumber;
		public VehicleDetails()
		{
			InitializeComponent();
			SetLoading(true);
			_client = new ScooterClient();
			_deviceId = -1;
		}
		public VehicleDetails(int deviceId)
		{
			InitializeComponent();
			SetLoading(true);
			_client = new ScooterClient();
			_deviceId = deviceId;
		}
		public VehicleDetails(string sideNumber)
		{
			InitializeComponent();
			SetLoading(true);
			_client = new ScooterClient();
			_deviceId = -1;
			_sideNumber = sideNumber;
		}
		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Runs every time the page appears, including on return from pages pushed from here,
			// so the vehicle data and history are fetched again.
			SetResources();
		}
		/// <summary>
		/// The stream factory builds a new MemoryStream on every call, so the image source can be
		/// loaded more than once from the same bytes. A string that is not valid base64 makes
		/// Convert.FromBase64String throw.
		/// </summary>
		private static ImageSource ImageFromBase64(string base64picture)
		{
			byte[] imageBytes = Convert.FromBase64String(base64picture);
			return ImageSource.FromStream(() => new System.IO.MemoryStream(imageBytes));
		}
		private void SetResources()
		{
			// Loads the page through the current service API (the refresh in VehicleDetails.Refresh.cs); the old body below
			// is written against device-info calls and fields 004 no longer has.
			Refresh_OnClicked(null, null);
#if OLD_SERVICE_API
			// A device id other than -1 takes precedence, so the side number is cleared and the
			// lookup goes by id.
			if (_deviceId != -1)
			{
				_sideNumber = string.Empty;
			}
			// A non-empty side number marks the id as -1, so the lookup goes by side number
			// instead.
			if (_sideNumber != null && _sideNumber.Length > 0)
			{
				_deviceId = -1;
			}
			try
			{
				// An ErrorInfo with IsError set stops the update before any field changes, so the
				// page keeps its previous values.
				GetDeviceInfoResponse getDeviceInfoResponse = await _client.GetDeviceInfo(_deviceId, _sideNumber, App.IdentityToken);
				if (getDeviceInfoResponse != null)
				{
					if (getDeviceInfoResponse.ErrorInfo.IsError)
					{
						await DisplayAlert(AppResources.Common_Error, getDeviceInfoResponse.ErrorInfo.ErrorMessage, AppResources.Common_Ok);
						SetLoading(false);
						return;
					}
					_deviceInfo = getDeviceInfoResponse.Device;
					VehicleIcon.Source = ImageFromBase64(getDeviceInfoResponse.Device.DeviceTypeImageMini);
					LabelStateValue.Text = string.Empty;
					LabelSideNumberValue.Text = getDeviceInfoResponse.Device.SideNumber;
					LabelReservationToValue.Text = string.Empty;
					LabelRegistrationValue.Text = getDeviceInfoResponse.Device.RegisterNumber;
					Message.Text = (string.IsNullOrEmpty(getDeviceInfoResponse.Device.Message) ? AppResources.VehicleDetails_Message : getDeviceInfoResponse.Device.Message);
					int? deviceTypeId = getDeviceInfoResponse.Device.DeviceTypeId;
					int num = 8;
					// A null DeviceTypeId never matches, so the battery icons are left as the
					// markup sets them.
					if ((deviceTypeId.GetValueOrDefault() == num) & deviceTypeId.HasValue)
					{
						PowerIcon1.IsVisible = true;
						PowerIcon2.IsVisible = true;
						PowerIcon3.IsVisible = true;
						PowerIcon4.IsVisible = true;
						PowerIcon1g.IsVisible = false;
						PowerIcon2g.IsVisible = false;
						PowerIcon3g.IsVisible = false;
						PowerIcon4g.IsVisible = false;
						// There are four battery bars, each with a plain and a "g" variant, and
						// exactly one of the pair is visible. "BatteryStatusLess25" shows one
						// plain bar and three "g" bars. Statuses not listed here keep all four
						// plain bars set just above.
						if (getDeviceInfoResponse.Device.Status.Equals("BatteryStatusLess0"))
						{
							PowerIcon1.IsVisible = false;
							PowerIcon2.IsVisible = false;
							PowerIcon3.IsVisible = false;
							PowerIcon4.IsVisible = false;
							PowerIcon1g.IsVisible = true;
							PowerIcon2g.IsVisible = true;
							PowerIcon3g.IsVisible = true;
							PowerIcon4g.IsVisible = true;
						}
						else if (getDeviceInfoResponse.Device.Status.Equals("BatteryStatusLess25"))
						{
							PowerIcon1.IsVisible = true;
							PowerIcon2.IsVisible = false;
							PowerIcon3.IsVisible = false;
							PowerIcon4.IsVisible = false;
							PowerIcon1g.IsVisible = false;
							PowerIcon2g.IsVisible = true;
							PowerIcon3g.IsVisible = true;
							PowerIcon4g.IsVisible = true;
						}
						else if (getDeviceInfoResponse.Device.Status.Equals("BatteryStatusLess50"))
						{
							PowerIcon1.IsVisible = true;
							PowerIcon2.IsVisible = true;
							PowerIcon3.IsVisible = false;
							PowerIcon4.IsVisible = false;
							PowerIcon1g.IsVisible = false;
							PowerIcon2g.IsVisible = false;
							PowerIcon3g.IsVisible = true;
							PowerIcon4g.IsVisible = true;
						}
						else if (getDeviceInfoResponse.Device.Status.Equals("BatteryStatusLess75"))
						{
							PowerIcon1.IsVisible = true;
							PowerIcon2.IsVisible = true;
							PowerIcon3.IsVisible = true;
							PowerIcon4.IsVisible = false;
							PowerIcon1g.IsVisible = false;
							PowerIcon2g.IsVisible = false;
							PowerIcon3g.IsVisible = false;
							PowerIcon4g.IsVisible = true;
						}
					}
					if (!getDeviceInfoResponse.Device.Status.Equals("Free") && !getDeviceInfoResponse.Device.Status.Equals("Reservation") && !getDeviceInfoResponse.Device.Status.Equals("Drive") && !getDeviceInfoResponse.Device.Status.Equals("Parking"))
					{
						// Any status outside the four handled states first goes through the
						// default branch of SetStatus, which hides the action buttons and clears
						// the state text. Line 183 then applies the real status.
						SetStatus("BatteryLess10Percent");
						if (getDeviceInfoResponse.Device.Status.Equals("BatteryLess10Percent"))
						{
							// The range is lowercased and every "m" is stripped, then the number
							// is multiplied by 1000. For example "3M" becomes "3000m". A value
							// that is not a whole number after stripping, such as "1.5m", makes
							// Convert.ToInt32 throw, and the catch below shows the error.
							if (getDeviceInfoResponse.Device.Range.ToLower().Contains("m"))
							{
								int value = Convert.ToInt32(getDeviceInfoResponse.Device.Range.ToLower().Replace("m", string.Empty));
								value *= 1000;
								LabelRangeValue.Text = value + "m";
							}
							else
							{
								LabelRangeValue.Text = getDeviceInfoResponse.Device.Range;
							}
						}
						else
						{
							LabelRangeValue.Text = string.Empty;
						}
					}
					else if (getDeviceInfoResponse.Device.Status.Equals("Free"))
					{
						if (getDeviceInfoResponse.Device.Range.ToLower().Contains("m"))
						{
							int value2 = Convert.ToInt32(getDeviceInfoResponse.Device.Range.ToLower().Replace("m", string.Empty));
							value2 *= 1000;
							LabelRangeValue.Text = value2 + "m";
						}
						else
						{
							LabelRangeValue.Text = getDeviceInfoResponse.Device.Range;
						}
					}
					else
					{
						LabelRangeValue.Text = string.Empty;
					}
					SetStatus(getDeviceInfoResponse.Device.Status);
					// Loading the history is not awaited, so the history list may fill in after
					// the vehicle fields.
					RefreshUserHistory();
					SetLoading(false);
				}
			}
			catch (Exception ex)
			{
				SetLoading(false);
				await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
			}
#endif
		}
		/// <summary>
		/// Rebuilds the rental history list from the server, putting a divider line after each
		/// entry.
		/// </summary>
		private async void RefreshUserHistory()
		{
			List<UserHistoryDto> UserHistory = new List<UserHistoryDto>();
			try
			{
				GetUserHistoryResponse getUserHistoryResponse = await _client.GetUserHistory(App.IdentityToken);
				if (getUserHistoryResponse != null)
				{
					if (getUserHistoryResponse.ErrorInfo.IsError)
					{
						await DisplayAlert(AppResources.Common_Error, getUserHistoryResponse.ErrorInfo.ErrorMessage, AppResources.Common_Ok);
						SetLoading(false);
						return;
					}
					UserHistory = getUserHistoryResponse.UserHistory;
				}
				// An empty history leaves whatever list is already shown in place, because Clear
				// is only called when there are entries.
				if (UserHistory.Count > 0)
				{
					UserHistoryList.Children.Clear();
					foreach (UserHistoryDto uh in UserHistory)
					{
						BoxView boxView = new BoxView();
						boxView.Color = Color.White;
						boxView.HeightRequest = 1.0;
						boxView.Margin = new Thickness(20.0, 0.0, 0.0, 10.0);
						UserHistoryList.Children.Add(new VehiclePageListButton(uh));
						UserHistoryList.Children.Add(boxView);
					}
					// Drops the divider after the last entry, so dividers only sit between
					// entries. The Count > 0 check guarantees there is at least one child to
					// remove.
					UserHistoryList.Children.RemoveAt(UserHistoryList.Children.Count - 1);
				}
			}
			catch (Exception ex)
			{
				SetLoading(false);
				await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
			}
		}
		private async void OnCallBackToMenu(object sender, EventArgs e)
		{
			SetLoading(true);
			await base.Navigation.PopToRootAsync();
			SetLoading(false);
		}
		private async void OnCallBack(object sender, EventArgs e)
		{
			SetLoading(true);
			await base.Navigation.PopAsync();
			SetLoading(false);
		}
		private async void OnCallReserve(object sender, EventArgs e)
		{
			SetLoading(true);
			try
			{
				ReservationResponse reservationResponse = await _client.Reservation(_deviceId, App.IdentityToken);
				if (reservationResponse != null)
				{
					if (reservationResponse.ErrorInfo.IsError)
					{
						await DisplayAlert(AppResources.Common_Error, reservationResponse.ErrorInfo.ErrorMessage, AppResources.Common_Ok);
						SetLoading(false);
						return;
					}
					// A reservation and an active use are kept mutually exclusive on the account.
					// Each successful action sets at most one of UsingDevice and
					// ReservationDevice.
					App.MyAccount.UsingDevice = null;
					App.MyAccount.ReservationDevice = reservationResponse.Device;
					// ReservationTo.Value throws if the server returns no end time, and the catch
					// reports it. The format uses a two-digit year, for example "24-05-03
					// 14:07:09".
					LabelReservationToValue.Text = reservationResponse.Device.ReservationTo.Value.ToString("yy-MM-dd HH:mm:ss");
					SetStatus(reservationResponse.Device.Status);
				}
			}
			catch (Exception ex)
			{
				SetLoading(false);
				await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
			}
			SetLoading(false);
		}
		private async void OnCallCancel(object sender, EventArgs e)
		{
			SetLoading(true);
			try
			{
				ErrorInfo errorInfo = await _client.UnReservation(_deviceId, App.IdentityToken);
				if (errorInfo != null)
				{
					if (errorInfo.IsError)
					{
						await DisplayAlert(AppResources.Common_Error, errorInfo.ErrorMessage, AppResources.Common_Ok);
						SetLoading(false);
						return;
					}
					App.MyAccount.UsingDevice = null;
					App.MyAccount.ReservationDevice = null;
					SetStatus("Free");
				}
			}
			catch (Exception ex)
			{
				SetLoading(false);
				await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
			}
			SetLoading(false);
		}
		private async void OnCallCancelRunning(object sender, EventArgs e)
		{
			bool answer;
			// Device type 9 skips the helmet question and ends the rental straight away. Every
			// other type needs a Yes answer before StopUsing is called.
			if (_deviceInfo.DeviceTypeId == (int)DeviceTypeName.Rower)
			{
				answer = true;
			}
			else
			{
				answer = await DisplayAlert(string.Empty, AppResources.VehicleDetails_PuttingHelmetQuestion, AppResources.Common_Yes, AppResources.Common_No);
			}
			if (answer)
			{
				SetLoading(true);
				try
				{
					StopUsingResponse stopUsingResponse = await _client.StopUsing(_deviceId, App.IdentityToken);
					if (stopUsingResponse != null)
					{
						if (stopUsingResponse.ErrorInfo.IsError)
						{
							await DisplayAlert(AppResources.Common_Error, stopUsingResponse.ErrorInfo.ErrorMessage, AppResources.Common_Ok);
							SetLoading(false);
							return;
						}
						App.MyAccount.UsingDevice = null;
						App.MyAccount.ReservationDevice = null;
						SetStatus(stopUsingResponse.Device.Status);
					}
				}
				catch (Exception ex)
				{
					SetLoading(false);
					await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
				}
				SetLoading(false);
			}
			else
			{
				// Answering No never calls the server; the user is only told a helmet is required.
				await DisplayAlert(string.Empty, AppResources.VehicleDetails_PuttingHelmetRequired, AppResources.Common_Ok);
			}
		}
		private async void OnCallRunVehicle(object sender, EventArgs e)
		{
			SetLoading(true);
			try
			{
				// The endpoint is chosen by the state text that SetStatus wrote. A parked vehicle
				// is resumed through StopParkingStartUsing, and any other state goes through
				// StartUsing. Changing the Parked resource text or the way SetStatus sets it
				// changes which call is made.
				StartUsingResponse startUsingResponse = await ((!LabelStateValue.Text.Equals(AppResources.VehicleDetails_Parked)) ? _client.StartUsing(_deviceId, App.IdentityToken) : _client.StopParkingStartUsing(_deviceId, App.IdentityToken));
				if (startUsingResponse != null)
				{
					if (startUsingResponse.ErrorInfo.IsError)
					{
						await DisplayAlert(AppResources.Common_Error, startUsingResponse.ErrorInfo.ErrorMessage, AppResources.Common_Ok);
						SetLoading(false);
						return;
					}
					App.MyAccount.UsingDevice = startUsingResponse.Device;
					App.MyAccount.ReservationDevice = null;
					SetStatus(startUsingResponse.Device.Status);
				}
			}
			catch (Exception ex)
			{
				SetLoading(false);
				await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
			}
			SetLoading(false);
		}
		private async void OnCallParkVehicle(object sender, EventArgs e)
		{
			SetLoading(true);
			try
			{
				ParkingResponse parkingResponse = await _client.Parking(_deviceId, App.IdentityToken);
				if (parkingResponse != null)
				{
					if (parkingResponse.ErrorInfo.IsError)
					{
						await DisplayAlert(AppResources.Common_Error, parkingResponse.ErrorInfo.ErrorMessage, AppResources.Common_Ok);
						SetLoading(false);
						return;
					}
					App.MyAccount.UsingDevice = parkingResponse.Device;
					App.MyAccount.ReservationDevice = null;
					SetStatus(parkingResponse.Device.Status);
				}
			}
			catch (Exception ex)
			{
				SetLoading(false);
				await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
			}
			SetLoading(false);
		}
		private async void OnCallLightOn(object sender, EventArgs e)
		{
			SetLoading(true);
			try
			{
				ErrorInfo errorInfo = await _client.SetLightOnOff(_deviceId, true, App.IdentityToken);
				// A null ErrorInfo counts as success.
				if (errorInfo != null && errorInfo.IsError)
				{
					await DisplayAlert(AppResources.Common_Error, errorInfo.ErrorMessage, AppResources.Common_Ok);
					SetLoading(false);
					return;
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
				SetLoading(false);
			}
			SetLoading(false);
		}
		private async void OnCallLightOff(object sender, EventArgs e)
		{
			SetLoading(true);
			try
			{
				ErrorInfo errorInfo = await _client.SetLightOnOff(_deviceId, false, App.IdentityToken);
				if (errorInfo != null && errorInfo.IsError)
				{
					await DisplayAlert(AppResources.Common_Error, errorInfo.ErrorMessage, AppResources.Common_Ok);
					SetLoading(false);
					return;
				}
			}
			catch (Exception ex)
			{
				await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
				SetLoading(false);
			}
			SetLoading(false);
		}
		private void OnSlideMenu(object sender, EventArgs e)
		{
			// The menu's visibility and enabled state are flipped together, so a hidden menu never
			// takes taps.
			SlideMenu.IsVisible = !SlideMenu.IsVisible;
			SlideMenu.IsEnabled = !SlideMenu.IsEnabled;
		}
		/// <summary>
		/// Shows the buttons allowed for the given server status string. The comparison is exact
		/// and case-sensitive, and anything unknown falls to the default branch.
		/// </summary>
		private void SetStatus(string vehicleStatus)
		{
			switch (vehicleStatus)
			{
			case "Free":
				ButtonReserve.IsVisible = true;
				ButtonRunVehicle.IsVisible = false;
				ButtonCancel.IsVisible = false;
				ButtonParkVehicle.IsVisible = false;
				ButtonCancelRunning.IsVisible = false;
				LabelReservationTo.IsVisible = false;
				LabelReservationToValue.IsVisible = false;
				StackLayoutLight.IsVisible = false;
				LabelStateValue.Text = AppResources.VehicleDetails_ReadyToUse;
				break;
			case "Reservation":
				ButtonReserve.IsVisible = false;
				ButtonRunVehicle.IsVisible = true;
				ButtonCancel.IsVisible = true;
				ButtonParkVehicle.IsVisible = false;
				ButtonCancelRunning.IsVisible = false;
				LabelReservationTo.IsVisible = true;
				LabelReservationToValue.IsVisible = true;
				StackLayoutLight.IsVisible = false;
				LabelStateValue.Text = AppResources.VehicleDetails_Reserved;
				break;
			case "Drive":
				ButtonReserve.IsVisible = false;
				ButtonRunVehicle.IsVisible = false;
				ButtonCancel.IsVisible = false;
				ButtonParkVehicle.IsVisible = true;
				ButtonCancelRunning.IsVisible = true;
				LabelReservationTo.IsVisible = false;
				LabelReservationToValue.IsVisible = false;
				// Light controls are offered only while driving, and only for device type 8. This
				// reads _deviceInfo, so it is only reached after SetResources has loaded a device.
				StackLayoutLight.IsVisible = ((_deviceInfo.DeviceTypeId == 8) ? true : false);
				LabelStateValue.Text = AppResources.VehicleDetails_Launched;
				break;
			case "Parking":
				ButtonReserve.IsVisible = false;
				ButtonRunVehicle.IsVisible = true;
				ButtonCancel.IsVisible = false;
				ButtonParkVehicle.IsVisible = false;
				ButtonCancelRunning.IsVisible = true;
				LabelReservationTo.IsVisible = false;
				LabelReservationToValue.IsVisible = false;
				StackLayoutLight.IsVisible = false;
				LabelStateValue.Text = AppResources.VehicleDetails_Parked;
				break;
			default:
				ButtonReserve.IsVisible = false;
				ButtonRunVehicle.IsVisible = false;
				ButtonParkVehicle.IsVisible = false;
				ButtonCancelRunning.IsVisible = false;
				LabelReservationTo.IsVisible = false;
				LabelReservationToValue.IsVisible = false;
				StackLayoutLight.IsVisible = false;
				LabelStateValue.Text = string.Empty;
				break;
			}
		}
		private void OnCallNavigate(object sender, EventArgs e)
		{
			// Coordinates are formatted with the current culture, so a decimal comma is swapped
			// for a dot. For example 52,2297 and 21,0122 become "52.2297,21.0122", and the comma
			// between them stays the separator.
			string coordinates = _deviceInfo.Position.Lat.Value.ToString().Replace(",", ".") + "," + _deviceInfo.Position.Lon.Value.ToString().Replace(",", ".");
			string mapUri;
			switch (Device.RuntimePlatform)
			{
			case "iOS":
				mapUri = "http://maps.apple.com/?q=" + coordinates;
				break;
			// The geo: scheme opens the Android map app chooser, with the same point repeated as
			// the search query so a marker is dropped there.
			case "Android":
				mapUri = "geo:" + coordinates + "?q=" + coordinates;
				break;
			default:
				mapUri = string.Empty;
				break;
			}
			Device.OpenUri(new Uri(mapUri));
		}
		private void OnCallRefresh(object sender, EventArgs e)
		{
			SetResources();
		}
		private async void OnCallBug(object sender, EventArgs e)
		{
			// Passes the register number so the report is tied to this vehicle. This needs
			// _deviceInfo to be loaded.
			await base.Navigation.PushAsync(new BugReportingPage(_deviceInfo.RegisterNumber));
		}
		/// <summary>
		/// While loading, the whole page content is disabled and the overlay is shown, so no second
		/// action can start until the current call finishes.
		/// </summary>
		private void SetLoading(bool isLoading)
		{
			base.Content.IsEnabled = !isLoading;
			LoadingScreen.IsVisible = isLoading;
		}
	}
}
