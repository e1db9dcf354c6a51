/*
 * Shows a Google map with service-area polygons and vehicle pins, and opens a vehicle info window
 * when a pin is tapped. Each appearance checks the location permission and then calls GenerateMap.
 * GenerateMap clears the map, draws the areas from the scooter client, places the user's position
 * through CreateActualLocalisation, fetches free devices near the resulting point, and adds one
 * pin per free, reserved and in-use device. Every device pin carries its DeviceDto in
 * BindingContext, so Map_PinClicked hands it to ShowPopup, which fills the window and records the
 * selection that OnClickYes acts on. The fields pinHere and point are shared with the
 * position-update handlers, which move the existing pin rather than add another.
 */
using LorraLia.Carsharing.Mobile.Portable.ApplicationControls;
using LorraLia.Carsharing.Mobile.Portable.Model;
using LorraLia.Carsharing.Mobile.Portable.Resources;
using Mapsui.Projection;
using Mapsui.Styles;
using Mapsui.Utilities;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Scooter.Repo.ScooterServices;
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared;
using Scooter.Repo.Shared.ScooterServices.Areas;
using Scooter.Repo.Shared.Tools;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Map = Xamarin.Forms.GoogleMaps.Map;
using Pin = Xamarin.Forms.GoogleMaps.Pin;
using Polygon = Xamarin.Forms.GoogleMaps.Polygon;
using Position = Xamarin.Forms.GoogleMaps.Position;

namespace LorraLia.Carsharing.Mobile.Portable
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MapsGooglePage : ContentPage
	{
		#region Class variables

		/// <summary>
		/// Created in the constructor and placed in ContentGrid; every pin and polygon on this page
		/// is added to it.
		/// </summary>
		private Map map;
		public ObservableCollection<Plugin.Geolocator.Abstractions.Position> Positions { get; } = new ObservableCollection<Plugin.Geolocator.Abstractions.Position>();
		private ScooterClient client;
		/// <summary>
		/// Discount from the last free-devices response; it stays 0 when the response or its value
		/// is null.
		/// </summary>
		private int discount;

		/// <summary>
		/// SelectedDeviceId and SelectedDevice are set together by ShowPopup and read by
		/// OnClickYes, so the popup must have been shown before its button is pressed.
		/// </summary>
		private int SelectedDeviceId;
		private DeviceDto SelectedDevice;
		/// <summary>
		/// Read once per appearance before GenerateMap runs; only Granted lets the code query the
		/// geolocator or start listening for updates.
		/// </summary>
		private Plugin.Permissions.Abstractions.PermissionStatus locationStatus;
		/// <summary>
		/// The user's own pin; it is reset to null whenever GenerateMap clears the pins, so
		/// CreateActualLocalisation builds a new one.
		/// </summary>
		private Pin pinHere;
		/// <summary>
		/// Last known user position, filled by CreateActualLocalisation with a fixed fallback, and
		/// sent by GenerateMap as the coordinates of the free-device query.
		/// </summary>
		private Plugin.Geolocator.Abstractions.Position point;

		/// <summary>
		/// Values match DeviceDto.ClientId; an id outside 1 and 2 matches no case in either lookup
		/// below, so both return null.
		/// </summary>
		public enum Client
		{
			Melvilio = 1,
			BriviLix = 2,
		}

		#endregion

		#region Constructors

		public MapsGooglePage()
		{
			InitializeComponent();
			// Keeps the page disabled until the first GenerateMap finishes.
			SetLoading(true);

			client = new ScooterClient();

			map = new Map()
			{
				HeightRequest = 1000,
				WidthRequest = 960,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			Button btn1 = new Button()
			{
				Text = "Street"
			};
			Button btn2 = new Button()
			{
				Text = "Hybrid"
			};
			Button btn3 = new Button()
			{
				Text = "Satellite"
			};
			StackLayout stlTypes = new StackLayout()
			{
				Spacing = 30,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Orientation = StackOrientation.Horizontal
			};
			stlTypes.Children.Add(btn1);
			stlTypes.Children.Add(btn2);
			stlTypes.Children.Add(btn3);

			ContentGrid.Children.Add(map);
			map.PinClicked += Map_PinClicked;
		}

		/// <summary>
		/// Example: clientId 2 gives the MapsOSPage_GoTo text followed by " BriviLix"; any other
		/// unknown id returns null, which ShowPopup then sets as the button text.
		/// </summary>
		private string GetClientLinkText(int clientId)
		{
			switch ((Client)clientId)
			{
				case Client.Melvilio:
					{
						return AppResources.MapsOSPage_GoTo + " Melvilio";
					}
				case Client.BriviLix:
					{
						return AppResources.MapsOSPage_GoTo + " BriviLix";
					}
			}

			return null;
		}

		/// <summary>
		/// Uses the same id mapping as GetClientLinkText; a null result makes OnClickYes open
		/// nothing.
		/// </summary>
		private string GetClientLink(int clientId)
		{
			switch ((Client)clientId)
			{
				case Client.Melvilio:
					{
						return "https://www.operator-one.example/";
					}
				case Client.BriviLix:
					{
						return "https://client.operator-two.example/Home/IndexOsm";
					}
			}

			return null;
		}

		#endregion

		#region Controller methods

		protected override async void OnAppearing()
		{
			base.OnAppearing();

			// The permission is checked before GenerateMap because both GenerateMap and
			// CreateActualLocalisation branch on locationStatus.
			locationStatus = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.LocationWhenInUse);

			GenerateMap();
		}

		private async void GenerateMap()
		{
			try
			{
				SetLoading(true);
				// Each appearance draws the map anew.
				map.Pins.Clear();
				map.Polygons.Clear();
				pinHere = null;

				// The map is first centred on the fixed default point with a 1 km radius, before
				// any real location is known.
				Point startPoint = GetLastKnownPosition();
				map.MoveToRegion(Xamarin.Forms.GoogleMaps.MapSpan.FromCenterAndRadius(new Position(startPoint.X, startPoint.Y), Xamarin.Forms.GoogleMaps.Distance.FromKilometers(1.0)), true);

				// Get all areas for active client
				GetAreasResponse areas = await client.GetAreas();
				if (areas != null)
				{
					GenerateMapLayer(areas);
				}

				// Must finish before the free-device query, because it leaves point non-null (the
				// real position or the fallback) and the query reads point.Latitude and
				// point.Longitude.
				await CreateActualLocalisation();

				// Get all free devices for active clientId
				GetAllFreeDevicesResponse freeDevices = await client.GetAllFreeDevices(App.IdentityToken == null ? "Anonim" : App.IdentityToken.Email,
																				   Device.RuntimePlatform,
																				   (decimal)point.Latitude,
																				   (decimal)point.Longitude);
				discount = freeDevices?.Discount ?? 0;

				// Show discount in navigationBar
				if (discount > 0)
				{
					LabelDiscount.IsVisible = true;
					LabelDiscount.Text = AppResources.MapsOSPage_Discount;
					DiscountValue.Text = string.Format("-{0}%", discount);
				}

				// Check for reservations or devices in use
				List<DeviceDto> reservedDevices = new List<DeviceDto>();
				List<DeviceDto> usedDevices = new List<DeviceDto>();

				// Each list holds at most one device: the account's reservation or its device in
				// use.
				if (App.MyAccount != null)
				{
					if (App.MyAccount.ReservationDevice != null)
					{
						reservedDevices.Add(App.MyAccount.ReservationDevice);
					}

					if (App.MyAccount.UsingDevice != null)
					{
						usedDevices.Add(App.MyAccount.UsingDevice);
					}
				}

				// Generate icon layer for all free devices
				if (freeDevices != null)
				{
					// Reserved and in-use devices get their own icons; see GetIconFeatures.
					GetIconFeatures(freeDevices.Devices, reservedDevices, usedDevices);
					List<DeviceDto> devices = freeDevices.Devices;
					devices.AddRange(reservedDevices);
					devices.AddRange(usedDevices);
				}
				// A second pass adds the user pin. On the first run point is still null when the
				// earlier call checks for a pin, and it is set only afterwards.
				CreateActualLocalisation();

				// The IsListening check lets repeated appearances start listening, and subscribe
				// the handler, only once. Updates come at most every 5 seconds or 20 metres, with
				// a desired accuracy of 50 metres.
				if (locationStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted
							   && !CrossGeolocator.Current.IsListening)
				{
					CrossGeolocator.Current.DesiredAccuracy = 50;
					await CrossGeolocator.Current.StartListeningAsync(TimeSpan.FromSeconds(5), 20);

					CrossGeolocator.Current.PositionChanged += Current_PositionChanged;
				}
			}
			catch (Exception ex)
			{
				// Any failure above lands here. The loading overlay is removed and the message is
				// shown; the call after the catch then runs again without harm.
				SetLoading(false);
				await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
			}
			SetLoading(false);
		}

		/// <summary>
		/// Returns only the fixed default centre; X is used as latitude and Y as longitude when the
		/// map is moved.
		/// </summary>
		private Point GetLastKnownPosition()
		{
			// Default position of map
			return new Point()
			{
				X = 54.356256,
				Y = 18.639352
			};
		}

		/// <summary>
		/// Places or moves the user pin. The pin is created only when none exists and point is
		/// known. With permission granted it then rereads the last known location, recentres on it
		/// with a 2 km radius and moves the pin. If point is still null, it falls back to the same
		/// coordinates as the default centre. The outer catch swallows any exception.
		/// </summary>
		private async Task CreateActualLocalisation()
		{
			try
			{
				// The check and the creation happen under the lock, so two callers on different
				// threads cannot both find pinHere null and add two pins.
				lock (this)
				{
					if (pinHere == null && point != null)
					{
						pinHere = new Pin();
						pinHere.Position = new Position(point.Latitude, point.Longitude);

						MemoryStream stream = new MemoryStream(Convert.FromBase64String(Properties.Resources.YouAreHere));
						pinHere.Label = "Tu jesteś";
						pinHere.Icon = Xamarin.Forms.GoogleMaps.BitmapDescriptorFactory.FromStream(stream);
						map.Pins.Add(pinHere);
					}
				}
				// Get current position after value pinHere is generated
				try
				{
					if (locationStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
					{
						point = await CrossGeolocator.Current.GetLastKnownLocationAsync();
						if (pinHere != null && point != null)
						{
							// Move map to current position
							map.MoveToRegion(Xamarin.Forms.GoogleMaps.MapSpan.FromCenterAndRadius(new Position(point.Latitude, point.Longitude), Xamarin.Forms.GoogleMaps.Distance.FromKilometers(2.0)), true);

							// Set pin position
							pinHere.Position = new Position(point.Latitude, point.Longitude);
						}
					}
					// Covers both a denied permission and a device that has no last known
					// location.
					if (point == null)
					{
						// Location simulator on simulator
						point = new Plugin.Geolocator.Abstractions.Position(54.356256, 18.639352);
					}
				}
				catch (Exception ex)
				{
					SetLoading(false);
					await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
				}
				// Set after either branch, including the fallback coordinates.
				Consts.IsKnowPosition = true;
				GetLastKnownPosition();
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Fills the info window for one device. Battery icons use Range thresholds: above 45
		/// lights four icons, above 30 lights three, above 15 lights two, above 0 lights one,
		/// otherwise all four are grey. Example: Range 32 fails the 45 test and passes the 30 test,
		/// so icons 1–3 are lit and 4g is shown grey.
		/// </summary>
		private void ShowPopup(DeviceDto device, string deviceTypeTranslated)
		{
			int bestRange = 45;
			int middleRange = 30;
			int lowRange = 15;

			if (device == null)
			{
				return;
			}

			SelectedDeviceId = device.Id;
			SelectedDevice = device;
			// Rows hidden for the previous vehicle come back.
			RangeValue.IsVisible = LabelRange.IsVisible = BatteryLevelLayout.IsVisible = true;

			RangeValue.Text = $"{device.Range.ToString("N0")} {AppResources.MapsOSPage_DistanceUnit}";
			LabelRange.Text = AppResources.MapsOSPage_Range;
			LabelPrice.Text = AppResources.MapsOSPage_Price;
			LabelBatteryLevel.Text = AppResources.MapsOSPage_BatteryLevel;

			// Every type uses the same image; only the Rower type also hides the range rows.
			if (device.DeviceTypeId != null)
			{
				switch (device.DeviceTypeId)
				{
					case 1:
						ImageScooterLogo.Source = "scooterCleanIcon.png";
						break;
					case 2:
						ImageScooterLogo.Source = "scooterCleanIcon.png";
						break;
					case 3:
						ImageScooterLogo.Source = "scooterCleanIcon.png";
						break;
					case 4:
						ImageScooterLogo.Source = "scooterCleanIcon.png";
						break;
					case 5:
						ImageScooterLogo.Source = "scooterCleanIcon.png";
						break;
					case 6:
						ImageScooterLogo.Source = "scooterCleanIcon.png";
						break;
					case 7:
						ImageScooterLogo.Source = "scooterCleanIcon.png";
						break;
					case 8:
						ImageScooterLogo.Source = "scooterCleanIcon.png";
						break;
					case (int)DeviceTypeName.Rower:
						ImageScooterLogo.Source = "scooterCleanIcon.png";
						RangeValue.IsVisible = false;
						LabelRange.IsVisible = false;
						break;
					case 10:
						ImageScooterLogo.Source = "scooterCleanIcon.png";
						break;
					default:
						ImageScooterLogo.Source = "scooterCleanIcon.png";
						break;
				}
			}
			else
			{
				ImageScooterLogo.Source = "scooterCleanIcon.png";

			}

			// Hide all icons
			PowerIcon1.IsVisible = false;
			PowerIcon2.IsVisible = false;
			PowerIcon3.IsVisible = false;
			PowerIcon4.IsVisible = false;

			PowerIcon1g.IsVisible = false;
			PowerIcon2g.IsVisible = false;
			PowerIcon3g.IsVisible = false;
			PowerIcon4g.IsVisible = false;

			// Show icons for device's battery level
			if (device?.Range > bestRange)
			{
				PowerIcon1.IsVisible = true;
				PowerIcon2.IsVisible = true;
				PowerIcon3.IsVisible = true;
				PowerIcon4.IsVisible = true;
			}
			else
			{
				if (device?.Range > middleRange)
				{
					PowerIcon1.IsVisible = true;
					PowerIcon2.IsVisible = true;
					PowerIcon3.IsVisible = true;
					PowerIcon4g.IsVisible = true;
				}
				else
				{
					if (device?.Range > lowRange)
					{
						PowerIcon1.IsVisible = true;
						PowerIcon2.IsVisible = true;
						PowerIcon3g.IsVisible = true;
						PowerIcon4g.IsVisible = true;
					}
					else
					{
						if (device?.Range > 0)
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
					}
				}
			}

			// Verify if there is a user
			int myDeviceId = 0;
			if (App.MyAccount != null)
			{
				if (App.MyAccount.ReservationDevice != null ||
					App.MyAccount.UsingDevice != null)
				{
					myDeviceId = App.MyAccount.ReservationDevice != null ? App.MyAccount.ReservationDevice.Id : App.MyAccount.UsingDevice.Id;
				}
			}

			PriceValue.Text = $"{device.PricePerMinute.ToString("N2")} {AppResources.MapsOSPage_PayDetail}";
			GoToVehicleDetails.Text = device.Id == myDeviceId ? AppResources.MapsOSPage_Details : AppResources.Common_BookNow;
			RegistrationNumberValue.Text = device.RegisterNumber ?? "";
			SideNumberValue.Text = device.DeviceNumber ?? "";
			// For a device with a ClientId, the button text comes from GetClientLinkText. A range
			// of 0 hides the range and battery rows, which ShowPopup restores on its next call.
			if (device.ClientId != null && device.ClientId > 0)
			{
				GoToVehicleDetails.Text = GetClientLinkText((int)device.ClientId);

				if (device.Range == 0)
				{
					LabelRange.IsVisible = false;
					RangeValue.IsVisible = false;
					BatteryLevelLayout.IsVisible = false;
				}
			}
			else
			{
				GoToVehicleDetails.Text = device.Id == myDeviceId ? AppResources.MapsOSPage_Details : AppResources.Common_BookNow;
			}
			VehicleInfoWindow.IsVisible = true;
		}

		private async void OnBackToMainMenu(Object sender, EventArgs e)
		{
			SetLoading(true);
			await Navigation.PopToRootAsync();
			SetLoading(false);
		}

		/// <summary>
		/// Devices with a ClientId open their client link in the browser. Other devices go to
		/// VehicleDetails when the user is logged in, or else to PermisionsPage with the target
		/// page name and the id.
		/// </summary>
		private async void OnClickYes(System.Object sender, System.EventArgs e)
		{
			SetLoading(true);
			// Hide window
			VehicleInfoWindow.IsVisible = false;

			// Check if there is some client
			if (SelectedDevice.ClientId != null && SelectedDevice.ClientId > 0)
			{
				string link = GetClientLink((int)SelectedDevice.ClientId);
				if (link != null)
					Device.OpenUri(new Uri(link));
			}
			else
			{
				// Check if user is logeed
				if (App.IdentityToken != null)
				{
					await Navigation.PushAsync(new VehicleDetails(SelectedDeviceId));
				}
				else
				{
					await Navigation.PushAsync(new PermisionsPage(nameof(VehicleDetails), SelectedDeviceId));
				}
			}
			SetLoading(false);
		}

		private void OnClickNo(System.Object sender, System.EventArgs e)
		{
			VehicleInfoWindow.IsVisible = false;
		}

		private void GenerateIconLayer(List<DeviceDto> freeDevices, List<DeviceDto> reservedDevices, List<DeviceDto> usedDevices)
		{
			// Load all free devices
			GetIconFeatures(freeDevices, reservedDevices, usedDevices);
		}

		/// <summary>
		/// Each area becomes one polygon. Missing colours fall back to the Configuration defaults,
		/// and channels are scaled from 0–255 to 0–1, so R 255 becomes 1.0. The stroke keeps its
		/// computed alpha, while the fill alpha is fixed at 0.5.
		/// </summary>
		private void GenerateMapLayer(GetAreasResponse areas)
		{
			foreach (var area in areas.Areas)
			{
				Polygon polygon = new Polygon();
				foreach (var point in area.Points)
				{
					// Value throws on a null Lat or Lon; inside GenerateMap that surfaces in its
					// error alert.
					polygon.Positions.Add(new Position((double)point.Lat.Value, (double)point.Lon.Value));
				}

				Mapsui.Styles.Brush Fill = area.BackGroundColorHtml == null ? Configuration.Fill : new Mapsui.Styles.Brush(HtmlConvertToColor(area.BackGroundColorHtml, area.BackGroundTransparent));
				Mapsui.Styles.Pen Outline = area.BorderColorHtml == null ? Configuration.Outline : new Mapsui.Styles.Pen(HtmlConvertToColor(area.BorderColorHtml, area.BorderTransparent), 1);

				polygon.StrokeColor = new Xamarin.Forms.Color(Outline.Color.R / 255.0, Outline.Color.G / 255.0, Outline.Color.B / 255.0, Outline.Color.A / 255.0);
				polygon.StrokeWidth = 1f;
				polygon.FillColor = new Xamarin.Forms.Color(Fill.Color.R / 255.0, Fill.Color.G / 255.0, Fill.Color.B / 255.0, 0.5);
				map.Polygons.Add(polygon);
			}
		}

		/// <summary>
		/// Expects "#RRGGBB": the first character is dropped and three hex pairs are parsed.
		/// Example: "#FF8000" with alpha 0.5 gives 255*0.5 = 127.5, rounded away from zero to 128,
		/// so the colour is A128 R255 G128 B0. A shorter string makes Substring throw.
		/// </summary>
		private Mapsui.Styles.Color HtmlConvertToColor(string RGB, decimal alpha)
		{
			// Get RGB values

			RGB = RGB.Substring(1);

			// Calculate alpha value
			int alphaInt = (int)Math.Round(new decimal(255) * alpha, MidpointRounding.AwayFromZero);

			int r = int.Parse(RGB.Substring(0, 2), NumberStyles.HexNumber);
			int g = int.Parse(RGB.Substring(2, 2), NumberStyles.HexNumber);
			int b = int.Parse(RGB.Substring(4, 2), NumberStyles.HexNumber);
			Mapsui.Styles.Color color = Mapsui.Styles.Color.FromArgb(alphaInt, r, g, b);
			color.A = alphaInt;
			return color;
		}

		/// <summary>
		/// Builds a Mapsui symbol style with the same colour rules as GenerateMapLayer; Opacity is
		/// BackGroundTransparent scaled to 0–255 and rounded like the alpha.
		/// </summary>
		private SymbolStyle GetMapAreaStyle(string BackGroundColorHtml,
										   decimal BackGroundTransparent,
										   string BorderColorHtml,
										   decimal BorderTransparent,
										   double BorderWidth = 1.0)
		{

			// Generate color
			Mapsui.Styles.Brush Fill = BackGroundColorHtml == null ? Configuration.Fill : new Mapsui.Styles.Brush(HtmlConvertToColor(BackGroundColorHtml, BackGroundTransparent));
			Mapsui.Styles.Pen Outline = BorderColorHtml == null ? Configuration.Outline : new Mapsui.Styles.Pen(HtmlConvertToColor(BorderColorHtml, BorderTransparent), BorderWidth);
			return new SymbolStyle
			{
				SymbolScale = Configuration.SymbolScale,
				Fill = Fill,
				Outline = Outline,
				Opacity = (int)Math.Round(new decimal(255) * BackGroundTransparent, MidpointRounding.AwayFromZero)
			};
		}

		/// <summary>
		/// Pins are added for free, reserved and in-use devices. Each pin carries its DeviceDto in BindingContext,
		/// and the tap handler reads it from there.
		/// </summary>
		private void GetIconFeatures(List<DeviceDto> freeDevices, List<DeviceDto> reservedDevices, List<DeviceDto> usedDevices)
		{
			// Load device icons
			foreach (var device in freeDevices.Concat(reservedDevices).Concat(usedDevices))
			{
				Pin devicePin = new Pin();
				devicePin.Position = new Position((double)device.Position.Lat, (double)device.Position.Lon);

				// Reserved membership is tested first, so a device in both lists gets the
				// reservation icon; free devices get the plain vehicle icon.
				MemoryStream stream = new MemoryStream(Convert.FromBase64String(reservedDevices.Contains(device) ? Properties.Resources.ImageBase64ReservationVehicle
					: usedDevices.Contains(device) ? Properties.Resources.ImageBase64UsingVehicle : Properties.Resources.ImageBase64Vehicle));
				devicePin.BindingContext = device;
				devicePin.Label = device.Name;
				// Set device icon
				devicePin.Icon = Xamarin.Forms.GoogleMaps.BitmapDescriptorFactory.FromStream(stream);
				map.Pins.Add(devicePin);
			}
		}

		/// <summary>
		/// Each call registers the image again through GetBitmapIdForBase64Image and references it
		/// by the returned id.
		/// </summary>
		private static IStyle CreateBitmapStyle(String imageBase64, double scale, Offset offset)
		{

			int bitmapId = GetBitmapIdForBase64Image(imageBase64);
			
			return new SymbolStyle
			{
				BitmapId = bitmapId,
				SymbolScale = scale,
				SymbolOffset = offset
			};
		}
		
		private static int GetBitmapIdForBase64Image(string imageBase64)
		{
			MemoryStream stream = new MemoryStream(Convert.FromBase64String(imageBase64));
			// Every call registers a new bitmap in the shared registry and returns its id.
			return BitmapRegistry.Instance.Register(stream);
		}
		
		private void Map_PinClicked(object sender, Xamarin.Forms.GoogleMaps.PinClickedEventArgs e)
		{
			Pin pin = e.Pin;
			// A pin without a DeviceDto in BindingContext passes null, and ShowPopup returns on
			// null.
			ShowPopup((DeviceDto)pin.BindingContext, null);
		}

		private void Current_PositionChanged(object sender, PositionEventArgs e)
		{

			try
			{
				// Each position update reuses the existing pin, moves it and recentres the map.
				CreateActualLocalisation();
			}
			catch { }
		}

		private void CenterMap(object sender, EventArgs e)
		{
			// Recentres on the latest known location through the same path as position updates.
			CreateActualLocalisation();
		}

		private void OnSlideMenu(object sender, EventArgs e)
		{
			SlideMenu.IsVisible = !SlideMenu.IsVisible;
			SlideMenu.IsEnabled = !SlideMenu.IsEnabled;
		}

		private void SetLoading(bool isLoading)
		{
			// Disables the whole page content and shows the overlay while work is in progress.
			Content.IsEnabled = !isLoading;
			LoadingScreen.IsVisible = isLoading;
		}

		#endregion
	}
}
