/*
 * Shows a map page with service areas, vehicle markers and the user's own position, and lets the
 * user open a vehicle card and continue to booking or an external site. Each time the page
 * appears, OnAppearing settles the location permission and calls GenerateMap, which clears and
 * rebuilds every layer from fresh client calls. A tap on a vehicle marker reaches ShowPopup
 * through the map's Info event. ShowPopup stores the selection that OnClickYes later acts on.
 * Position updates, the centre button and GenerateMap all go through CreateActualLocalisation,
 * which keeps one user-position layer and writes the shared Consts.LastKnowPosition that the
 * device query and walking estimate read.
 */
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LorraLia.Carsharing.Mobile.Portable.ApplicationControls;
using LorraLia.Carsharing.Mobile.Portable.Resources;
using LorraLia.Carsharing.Mobile.Portable.Model;
using LorraLia.Carsharing.Mobile.Portable.Properties;
using LorraLia.Carsharing.Mobile.Portable.Tools;
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared;
using Scooter.Repo.Shared.ScooterServices.Areas;
using Mapsui.Projection;
using Mapsui.Utilities;
using MapsuiPoint = Mapsui.Geometries.Point;
using PluginPosition = Plugin.Geolocator.Abstractions.Position;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mapsui.UI;
using Mapsui.Layers;
using Mapsui.Geometries;
using Mapsui;
using Mapsui.Styles;
using Mapsui.Providers;
using Position = Scooter.Repo.ScooterServices.Common.PositionDto;
using Scooter.Repo.Shared.Tools;
using Scooter.Repo.Shared.CommonFunction;
using Point = Xamarin.Forms.Point;

namespace LorraLia.Carsharing.Mobile.Portable
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapsOSPage : ContentPage
    {
        #region Client
        /// <summary>
        /// Client ids as they arrive in DeviceDto.ClientId; the first is 1 and the second follows
        /// as 2.
        /// </summary>
        public enum Client
        {
            Vozilla=1,
            EcoShare
        }

        /// <summary>
        /// Returns the localized go-to text followed by the client's name for the two known ids,
        /// and null for any other id. ShowPopup then puts that null on the button.
        /// </summary>
        private string GetClientLinkText(int clientId)
        {
            switch (clientId)
            {
                case (int)Client.Vozilla:
                    return AppResources.MapsOSPage_GoTo + " Vozilla";
                case (int)Client.EcoShare:
                    return AppResources.MapsOSPage_GoTo + " EcoShare";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps a client id to its external web address, or null for an unknown id; OnClickYes
        /// opens nothing in the null case.
        /// </summary>
        private string GetClientLink(int clientId)
        {
            switch (clientId)
            {
                case (int)Client.Vozilla:
                    return "https://www.vozilla.pl/";
                case (int)Client.EcoShare:
                    return "https://client.ecoshare.pl/Home/IndexOsm";
                default:
                    return null;
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Keys for the marker style dictionary built by CreateDiverseStyles; each vehicle list in
        /// GetIconFeatures picks one of the three.
        /// </summary>
        public enum DiverseStylesEnum
        {
            VehicleFree = 1,
            VehicleReservation = 2,
            VehicleUsing = 3
        }

        public ObservableCollection<PluginPosition> Positions { get; } = new ObservableCollection<PluginPosition>();

        /// <summary>
        /// Created once in the constructor and reused by every GenerateMap run.
        /// </summary>
        ScooterClient client;
        /// <summary>
        /// Discount percentage from the last device query; 0 when the response or its Discount is
        /// missing.
        /// </summary>
        int discount;
        /// <summary>
        /// Set by ShowPopup together with SelectedDevice and read by OnClickYes; both stay unset
        /// until a vehicle has been tapped.
        /// </summary>
        int SelectedDeviceId;
        DeviceDto SelectedDevice;
        /// <summary>
        /// Free, reserved and in-use vehicles merged by GenerateMap so the tap handler can find any
        /// marker by Id.
        /// </summary>
        List<DeviceDto> devices;
        /// <summary>
        /// The same map view is kept for the page's lifetime; GenerateMap clears its layers rather
        /// than creating a new one.
        /// </summary>
        private MapsUIView mapControl;
        /// <summary>
        /// Guards the Info subscription so that repeated GenerateMap runs do not stack tap
        /// handlers.
        /// </summary>
        bool EventAdded = false;
        IFeature centralFeature;
        ILayer centralLayer;
        PermissionStatus locationStatus = PermissionStatus.Unknown;
        #endregion

        #region Contructor
        /// <summary>
        /// True once a user-position layer has been added, so the next refresh removes the old
        /// layer before adding its replacement.
        /// </summary>
        bool layerExist=false;
        public MapsOSPage()
        {
            // The loading overlay is shown at once and stays up until GenerateMap clears it.
            InitializeComponent();
            SetLoading(true);
            client = new ScooterClient();
            mapControl = new MapsUIView();
            locationStatus = PermissionStatus.Unknown;
        }
        #endregion

        #region Events
        /// <summary>
        /// async void, so the page finishes appearing before the permission prompt is answered; the
        /// map is built whether or not permission was granted.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            locationStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.LocationWhenInUse);
            if (locationStatus != PermissionStatus.Granted)
            {
                // RequestPermissionsAsync returns a status per permission, and only the
                // LocationWhenInUse entry is kept.
                locationStatus = (await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.LocationWhenInUse }))[Permission.LocationWhenInUse];
            }
            GenerateMap();
        }
        #endregion

        #region Private/Public
        /// <summary>
        /// async void runs without a caller to observe it. Errors are caught inside, and the
        /// loading overlay is cleared on both the success and error paths.
        /// </summary>
        private async void GenerateMap()
        {
            try
            {
                SetLoading(true);

                //MAPA
                mapControl.NativeMap.Layers.Clear();
                // Clearing both collections keeps layers and tap targets from piling up when the
                // page appears again.
                mapControl.NativeMap.InfoLayers.Clear();

                mapControl.NativeMap.Layers.Add(OpenStreetMap.CreateTileLayer());               
                // First centres on the stored or fallback position so that the map is not blank
                // while the network calls run.
                mapControl.NativeMap.NavigateTo(GetLastKnownPosition());             

                // A null response leaves out the area layer but still lets vehicles load.
                var areaRes = await client.GetAreas();
                if (areaRes != null)
                {
                    ILayer mapLayer = GenerateMapLayer(areaRes);
                    mapControl.NativeMap.Layers.Add(mapLayer);
                }

                // Awaited so that Consts.LastKnowPosition holds a position before the device query
                // below reads it.
                await CreateActualLocalisation();

                // Pojazdy
                var devicesRes = await client.GetAllFreeDevices(App.IdentityToken == null ? "Anonim" : App.IdentityToken.Email, Device.RuntimePlatform, (decimal)Consts.LastKnowPosition.Y, (decimal)Consts.LastKnowPosition.X);
                // The discount label is only ever turned on here. Once shown, it stays visible on
                // later runs even when the discount drops to 0.
                discount = devicesRes?.Discount ?? 0;
                if (discount > 0)
                {
                    LabelDiscount.IsVisible = true;
                    LabelDiscount.Text = AppResources.MapsOSPage_Discount;
                    DiscountValue.Text = $"-{discount}%";
                }

                List<DeviceDto> myReservationDevice = new List<DeviceDto>();
                List<DeviceDto> myUsingDevice = new List<DeviceDto>();

                if (App.MyAccount != null)
                {
                    // The account's reserved and in-use vehicles go into separate one-element
                    // lists so that GenerateIconLayer can give each its own marker style.
                    if (App.MyAccount.ReservationDevice != null)
                        myReservationDevice.Add(App.MyAccount.ReservationDevice);
                    if (App.MyAccount.UsingDevice != null)
                        myUsingDevice.Add(App.MyAccount.UsingDevice);
                }
                
                if (devicesRes != null)
                {
                    ILayer mapIconLayer = GenerateIconLayer(devicesRes.Devices, myReservationDevice, myUsingDevice);
                    mapControl.NativeMap.Layers.Add(mapIconLayer);
                    // Registering the icon layer as an info layer is what makes taps on vehicle
                    // markers raise the Info event below.
                    mapControl.NativeMap.InfoLayers.Add(mapIconLayer);
                    devices = devicesRes.Devices;
                    // Appends to the list object taken from the response, so the reserved and
                    // in-use entries become part of devicesRes.Devices as well.
                    devices.AddRange(myReservationDevice);
                    devices.AddRange(myUsingDevice);

                    // GenerateMap runs on every OnAppearing, but the tap handler is attached only
                    // once. The lambda reads the devices list of the latest call.
                    if (!EventAdded)
                    {
                        mapControl.NativeMap.Info += (sender, args) =>
                        {
                            if (args.Feature?["Type"]?.ToString() == "Device")
                            {
                                // Matches on the Id string stored in the feature by
                                // GetIconFeatures. First throws when no device has that Id.
                                var item = devices.First(a => a.Id.ToString() == args.Feature?["Id"]?.ToString());
                                ShowPopup(item);
                                // Device coordinates are degrees and are projected to Spherical
                                // Mercator before the map is moved to them.
                                var point = SphericalMercator.FromLonLat(Convert.ToDouble(item.Position.Lon), Convert.ToDouble(item.Position.Lat));
                                mapControl.NativeMap.NavigateTo(point);
                            }
                        };

                        EventAdded = true;
                    }

                }

                // CreateActualLocalisation is not awaited here, so the position layer may be
                // replaced after the navigation below.
                CreateActualLocalisation();

                // Recentres on the position set by the awaited call above, then applies the zoom
                // level picked by the Configuration.MapResolutionZoom index.
                mapControl.NativeMap.NavigateTo(GetLastKnownPosition());
                mapControl.NativeMap.NavigateTo(mapControl.NativeMap.Resolutions[Configuration.MapResolutionZoom]);

                // The map view is added to the grid only after its layers are ready.
                ContentGrid.Children.Add(mapControl);

                //Nasluchiwanie na zmiane pozycji
                if (locationStatus == PermissionStatus.Granted)
                {
                    if (CrossGeolocator.Current != null && !CrossGeolocator.Current.IsListening)
                    {
                        // Accuracy is asked for in metres. Updates arrive no more often than every
                        // 5 seconds or 20 metres of movement, without heading.
                        CrossGeolocator.Current.DesiredAccuracy = 50;
                        await CrossGeolocator.Current.StartListeningAsync(TimeSpan.FromSeconds(5), 20, false);
                        // Subscribed only when listening was not already running, which keeps
                        // repeated appearances from adding the handler again.
                        CrossGeolocator.Current.PositionChanged += Current_PositionChanged;
                    }
                }

            }
            catch (Exception e)
            {
                // A failure still shows the map with what was loaded, and the error.
                if (!ContentGrid.Children.Contains(mapControl))
                    ContentGrid.Children.Add(mapControl);
                // Clears the overlay before the alert so the error can be dismissed.
                SetLoading(false);
                await DisplayAlert(AppResources.Common_Error, e.Message, AppResources.Common_Ok);
            }
            SetLoading(false);
        }

        /// <summary>
        /// Used by positioning, navigation and the walking estimate, so all three share one notion
        /// of the current point.
        /// </summary>
        private MapsuiPoint GetLastKnownPosition()
        {         
            // The fixed coordinates (Gdańsk) are the fallback when no position has been stored.
            return MapsOS.GetLastKnownPosition(18.639352, 54.356256);
        }

        /// <summary>
        /// Reads the last known location and replaces the single user-position layer. It falls back
        /// to fixed coordinates when permission is missing or no location is stored. Exceptions are
        /// swallowed, so callers that do not await it see no failure.
        /// </summary>
        private async Task CreateActualLocalisation()
        {
            try
            {
                PluginPosition point = null;
                try
                {
                    if (locationStatus == PermissionStatus.Granted)
                    {
                        point = await CrossGeolocator.Current.GetLastKnownLocationAsync();
                    }

                    if (point == null)
                    {
                        // The plugin's Position takes latitude first, unlike the MapsuiPoint built
                        // below, which takes longitude as X.
                        point = new PluginPosition(54.356256, 18.639352);
                    }
                }
                catch (Exception ex)
                {
                    SetLoading(false);
                    await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
                }

                // Marked as known even when the fallback coordinates were used.
                Consts.IsKnowPosition = true;

                // X is longitude and Y is latitude; GenerateMap sends Y and X in that order as
                // latitude and longitude to the device query.
                Consts.LastKnowPosition = new MapsuiPoint(point.Longitude, point.Latitude);
                MapsuiPoint position = GetLastKnownPosition();
                var featurePosition = GetIconActualPositionFeatures(position);
                if (layerExist)
                {
                    // Removed from both collections because it was added to both; otherwise old
                    // markers and tap targets would remain.
                    mapControl.NativeMap.Layers.Remove(centralLayer);
                    mapControl.NativeMap.InfoLayers.Remove(centralLayer);
                }
                centralLayer = GeneratePositionLayer(featurePosition);
                mapControl.NativeMap.Layers.Add(centralLayer);
                mapControl.NativeMap.InfoLayers.Add(centralLayer);
                layerExist = true;

                // Dla Android
                if (position == null)
                {
                    position = Configuration.DefaultPoint;
                }
                // Keeps the marker feature of the newest layer; GetIconActualPositionFeatures
                // always returns exactly one.
                centralFeature = featurePosition[0];
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Estimates walking minutes: the map distance divided by 1000 is taken as kilometres,
        /// raised by 1.42 for road detours, and divided by 5 km/h. For a distance of 1000, that
        /// gives 1.42 km, 0.284 h and 17.04, which becomes 17 minutes. Any exception gives 0.
        /// </summary>
        public int GetMinutesByWalk(DeviceDto device)
        {
            try
            {
                MapsuiPoint position = GetLastKnownPosition();

                MapsuiPoint locationDevice = SphericalMercator.FromLonLat(Convert.ToDouble(device.Position.Lon), Convert.ToDouble(device.Position.Lat));

                double distance = (locationDevice.Distance(position) / 1000) * 1.42;            //Pomnozenie w celu uzyskania dystansu po drogach
                double speed = 5;     //Km/h

                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // neighbour.
                return Convert.ToInt32((distance / speed) * 60);
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region Set Dane uzytkownika

        /// <summary>
        /// Fills the vehicle card and shows it; a null device leaves the card unchanged. The range
        /// decides the battery icons, and the client id decides the button text.
        /// </summary>
        private void ShowPopup(DeviceDto device)
        {
            // Range thresholds in kilometres for the four-step battery display; each check uses a
            // strict greater-than.
            int RangePowerLevel3 = 45;
            int RangePowerLevel2 = 30;
            int RangePowerLevel1 = 15;

            if (device == null)
                return;

            // These two fields feed OnClickYes when the card's button is pressed.
            SelectedDeviceId = device.Id;
            SelectedDevice = device;
            // Rows hidden for the previous vehicle come back.
            RangeValue.IsVisible = LabelRange.IsVisible = BatteryLevelLayout.IsVisible = true;

            // Zapisanie vechicle
            RangeValue.Text = device.Range.ToString("N0") + " km";

            LabelRange.Text = AppResources.MapsOSPage_Range;
            LabelPrice.Text = AppResources.MapsOSPage_Price;
            LabelBatteryLevel.Text = AppResources.MapsOSPage_BatteryLevel;



            // Przypisanie pod typu pojazdu
            switch (device?.DeviceTypeId)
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
                // Only this type hides the range and battery rows; every other case, including the
                // default, sets the same image.
                case (int)DeviceTypeName.Rower:
                    RangeValue.IsVisible = false;
                    LabelRange.IsVisible = false;
                    BatteryLevelLayout.IsVisible = false;
                    ImageScooterLogo.Source = "rower.png"; 
                    break;
                case 10:
                    ImageScooterLogo.Source = "scooterCleanIcon.png";
                    break;
                default:
                    ImageScooterLogo.Source = "scooterCleanIcon.png";
                    break;


            }

            // All eight icons are hidden first so that icons from the previously shown vehicle do
            // not remain.
            PowerIcon1.IsVisible = false;
            PowerIcon2.IsVisible = false;
            PowerIcon3.IsVisible = false;
            PowerIcon4.IsVisible = false;
            PowerIcon1g.IsVisible = false;
            PowerIcon2g.IsVisible = false;
            PowerIcon3g.IsVisible = false;
            PowerIcon4g.IsVisible = false;

            // Przypisanie obrazu pod procentowy stan naladowania baterii
            if (device?.Range > RangePowerLevel3)
            {
                PowerIcon1.IsVisible = true;
                PowerIcon2.IsVisible = true;
                PowerIcon3.IsVisible = true;
                PowerIcon4.IsVisible = true;
            }
            else if (device?.Range > RangePowerLevel2)
            {
                PowerIcon1.IsVisible = true;
                PowerIcon2.IsVisible = true;
                PowerIcon3.IsVisible = true;
                PowerIcon4g.IsVisible = true;
            }
            else if (device?.Range > RangePowerLevel1)
            {
                PowerIcon1.IsVisible = true;
                PowerIcon2.IsVisible = true;
                PowerIcon3g.IsVisible = true;
                PowerIcon4g.IsVisible = true;

            }
            else if (device?.Range > 0)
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

            //Poszukuje czy uzytkownik nie ma juz zarezerwowanego lub uzywanego pojazdu
            int myDeviceId = 0;
            if (App.MyAccount != null)
            {
                if (App.MyAccount.ReservationDevice != null || App.MyAccount.UsingDevice != null)
                {
                    // A reserved vehicle takes priority over one in use when both are set.
                    myDeviceId = App.MyAccount.ReservationDevice != null ? App.MyAccount.ReservationDevice.Id : App.MyAccount.UsingDevice.Id;
                }
            }

           
            PriceValue.Text = device.PricePerMinute.ToString("N2") + " " + AppResources.MapsOSPage_PayDetail;

            GoToVehicleDetails.Text = (device.Id == myDeviceId ? AppResources.MapsOSPage_Details : AppResources.Common_BookNow);

            //Rejestracja i Nr boczny
            RegistrationNumberValue.Text = device.RegisterNumber ?? "";
            SideNumberValue.Text = device.DeviceNumber ?? "";

            // Vehicles with a positive client id get the external link text. A zero range hides
            // the range rows, because such vehicles may report none.
            if (device.ClientId.HasValue && device.ClientId > 0 )
            {
                GoToVehicleDetails.Text = GetClientLinkText(device.ClientId.Value);

                if (device.Range == 0)
                {
                    LabelRange.IsVisible = false;
                    RangeValue.IsVisible = false;
                    BatteryLevelLayout.IsVisible = false;
                }
            }
            else
            {
                GoToVehicleDetails.Text = (device.Id == myDeviceId ? AppResources.MapsOSPage_Details : AppResources.Common_BookNow);
            }

            VehicleInfoWindow.IsVisible = true;

        }

        private async void OnBackToMainMenu(object sender, EventArgs e)
        {
            SetLoading(true);
            await Navigation.PopToRootAsync();
            SetLoading(false);
        }

        /// <summary>
        /// For a client vehicle it opens the client's site, and otherwise it goes to vehicle
        /// details. A signed-out user goes through PermisionsPage, which is given the target page
        /// name and the vehicle id.
        /// </summary>
        private async void OnClickYes(object sender, EventArgs e)
        {
            SetLoading(true);
            VehicleInfoWindow.IsVisible = false;

            if (SelectedDevice.ClientId.HasValue && SelectedDevice.ClientId > 0)
            {
                string link = GetClientLink(SelectedDevice.ClientId.Value);
                if (link != null)
                    Device.OpenUri(new Uri(link));
            }
            else
            {
                if (App.IdentityToken != null)
                {
                    await Navigation.PushAsync(new VehicleDetails(SelectedDeviceId));
                }
                else
                {
                    await Navigation.PushAsync(new PermisionsPage("VehicleDetails", SelectedDeviceId));
                }
            }
            SetLoading(false);
        }

        private void OnClickNo(object sender, EventArgs e)
        {
            VehicleInfoWindow.IsVisible = false;
        }
        #endregion


        #region Map Layer Maker

        /// <summary>
        /// Style is null, so markers draw only with the per-feature styles set in GetIconFeatures.
        /// </summary>
        private ILayer GenerateIconLayer(List<DeviceDto> freeDevices, List<DeviceDto> reservedDevices, List<DeviceDto> usedDevices)
        {
            var name = "Icon";
            var layer = new Layer(name)
            {
                Name = name,
                DataSource = new MemoryProvider(GetIconFeatures(freeDevices, reservedDevices, usedDevices)),
                Style = null
            };

            return layer;
        }


        /// <summary>
        /// Holds the single user-position feature; CreateActualLocalisation swaps this layer as a
        /// whole on each refresh.
        /// </summary>
        private ILayer GeneratePositionLayer(Features feature)
        {
            var name = "User";
            var layer = new MemoryLayer()
            {
                Name = name,
                DataSource = new MemoryProvider(feature),
                Style = null
            };

            return layer;
        }

        /// <summary>
        /// The layer's fully transparent fill only applies as the layer style; each area polygon
        /// carries its own style from GetMapAreaStyle.
        /// </summary>
        private ILayer GenerateMapLayer(GetAreasResponse areas)
        {
            var name = "Areas";
            var layer = new Layer(name)
            {
                Name = name,
                DataSource = new MemoryProvider(GetMapFeatures(areas)),
                Style = new SymbolStyle()
                {
                    Fill = new Mapsui.Styles.Brush(new Mapsui.Styles.Color(0, 0, 0, 0))
                }
            };

            return layer;
        }

        /// <summary>
        /// Expects one leading character followed by six hex digits, and a shorter string throws.
        /// Alpha runs from 0 to 1 and is scaled to 0–255. For example, "#FF8000" with 0.5 gives
        /// alpha round(127.5) = 128, red 255, green 128 and blue 0.
        /// </summary>
        private Mapsui.Styles.Color HtmlConvertToColor(string RGB, decimal alpha)
        {
            RGB = RGB.Substring(1);
            int alpha1 = (int)Math.Round(alpha * 255, MidpointRounding.AwayFromZero);
            int red = int.Parse(RGB.Substring(0, 2), NumberStyles.HexNumber);
            int green = int.Parse(RGB.Substring(2, 2), NumberStyles.HexNumber);
            int blue = int.Parse(RGB.Substring(4, 2), NumberStyles.HexNumber);

            Mapsui.Styles.Color color = Mapsui.Styles.Color.FromArgb(alpha1, red, green, blue);
            color.A = alpha1;
            return color;
        }

        /// <summary>
        /// A null colour falls back to the Configuration brush or pen. Opacity is the background
        /// transparency scaled to 0–255 in the same way, so 0.5 becomes 128.
        /// </summary>
        private SymbolStyle GetMapAreaStyle(string BackGroundColorHtml, decimal BackGroundTransparent, string BorderColorHtml, decimal BorderTransparent, double BorderWidth = 1)
        {
            Mapsui.Styles.Brush brush = (BackGroundColorHtml == null) ? Configuration.Fill : new Mapsui.Styles.Brush(HtmlConvertToColor(BackGroundColorHtml, BackGroundTransparent));
            Mapsui.Styles.Pen pen = (BorderColorHtml == null) ? Configuration.Outline : new Mapsui.Styles.Pen(HtmlConvertToColor(BorderColorHtml, BorderTransparent), BorderWidth);

            var style = new SymbolStyle
            {
                Fill = brush,
                Outline = pen,
                Opacity = (int)Math.Round(255 * BackGroundTransparent, MidpointRounding.AwayFromZero),
                SymbolScale = Configuration.SymbolScale
            };
            return style;
        }

        /// <summary>
        /// Projects each point to Spherical Mercator and repeats the first point at the end to
        /// close the ring; the capacity of Count + 1 holds that extra point. An empty point list
        /// would throw on First, which is why GetMapFeatures filters areas first.
        /// </summary>
        private Feature GetMapAreaFeature(Scooter.Repo.Shared.ScooterServices.Common.Area area)
        {
            var points = new List<MapsuiPoint>(area.Points.Count + 1);
            foreach (var point in area.Points)
            {
                MapsuiPoint p = SphericalMercator.FromLonLat(Convert.ToDouble(point.Lon), Convert.ToDouble(point.Lat));
                points.Add(p);
            }
            points.Add(SphericalMercator.FromLonLat(Convert.ToDouble(area.Points.First().Lon), Convert.ToDouble(area.Points.First().Lat)));

            var feature = new Feature
            {
                Geometry = new Polygon(new LinearRing(points)),
                ["Label"] = area.Name,
                ["Type"] = "Area"
            };

            feature.Styles.Add(GetMapAreaStyle(area.BackGroundColorHtml, area.BackGroundTransparent, area.BorderColorHtml, area.BorderTransparent));
            return feature;
        }

        /// <summary>
        /// Returns a collection holding exactly one feature of type User. A null position is
        /// replaced by the origin so that a feature is still produced.
        /// </summary>
        private Features GetIconActualPositionFeatures(MapsuiPoint position)
        {
            Features features = new Features();

            var style = CreateBitmapStyle(LorraLia.Carsharing.Mobile.Portable.Properties.Resources.ActualPosition, 0.4, new Offset(0, 0));

            if (position == null)
                position = new MapsuiPoint(0, 0);

            var feature = new Feature
            {
                Geometry = position,
                ["Label"] = "Actual position",
                ["Type"] = "User"
            };


            feature.Styles.Add(style);
            features.Add(feature);

            return features;
        }

        /// <summary>
        /// Builds one Device feature per vehicle, in the order free, reserved, in use; only the
        /// style differs between the three loops. The Id and Type values stored here are what the
        /// tap handler in GenerateMap reads back.
        /// </summary>
        private Features GetIconFeatures(List<DeviceDto> freeDevices, List<DeviceDto> reservedDevices, List<DeviceDto> usedDevices)
        {
            var features = new Features();
            // Built on each call, so every map rebuild registers fresh bitmaps through
            // GetBitmapIdForBase64Image.
            var diverseStyles = CreateDiverseStyles();

            foreach (var device in freeDevices)
            {
                MapsuiPoint point = SphericalMercator.FromLonLat(Convert.ToDouble(device.Position.Lon), Convert.ToDouble(device.Position.Lat));

                var style = diverseStyles[DiverseStylesEnum.VehicleFree];

                var feature = new Feature
                {
                    Geometry = point,
                    ["Label"] = (device.Name),
                    ["Type"] = "Device",
                    ["DeviceType"] = (device.DeviceTypeId),
                    ["Id"] = (device.Id),
                };
                feature.Styles.Add(style);
                features.Add(feature);
            }

            foreach (var device in reservedDevices)
            {
                MapsuiPoint point = SphericalMercator.FromLonLat(Convert.ToDouble(device.Position.Lon), Convert.ToDouble(device.Position.Lat));

                var style = diverseStyles[DiverseStylesEnum.VehicleReservation];

                var feature = new Feature
                {
                    Geometry = point,
                    ["Label"] = (device.Name),
                    ["Type"] = "Device",
                    ["DeviceType"] = (device.DeviceTypeId),
                    ["Id"] = (device.Id),
                };
                feature.Styles.Add(style);
                features.Add(feature);
            }

            foreach (var device in usedDevices)
            {
                MapsuiPoint point = SphericalMercator.FromLonLat(Convert.ToDouble(device.Position.Lon), Convert.ToDouble(device.Position.Lat));

                var style = diverseStyles[DiverseStylesEnum.VehicleUsing];

                var feature = new Feature
                {
                    Geometry = point,
                    ["Label"] = (device.Name),
                    ["Type"] = "Device",
                    ["DeviceType"] = (device.DeviceTypeId),
                    ["Id"] = (device.Id),
                };
                feature.Styles.Add(style);
                features.Add(feature);
            }

            return features;
        }

        private Features GetMapFeatures(GetAreasResponse areas)
        {
            var features = new Features();

            foreach (var area in areas.Areas)
            {
                // Areas with no points are skipped, because GetMapAreaFeature needs a first point
                // to close the polygon.
                if (area.Points.Any())
                    features.Add(GetMapAreaFeature(area));
            }

            return features;
        }

        private static IDictionary<DiverseStylesEnum, IStyle> CreateDiverseStyles()
        {
            double image_scale = 0.5; // Scalowanie obrazow zas. Icony domyslnie az za duze

            var diverseStyles = new Dictionary<DiverseStylesEnum, IStyle>();
            diverseStyles.Add(DiverseStylesEnum.VehicleFree, CreateBitmapStyle(LorraLia.Carsharing.Mobile.Portable.Properties.Resources.ImageBase64Vehicle, image_scale, new Offset(0, 64)));
            diverseStyles.Add(DiverseStylesEnum.VehicleReservation, CreateBitmapStyle(LorraLia.Carsharing.Mobile.Portable.Properties.Resources.ImageBase64ReservationVehicle, image_scale, new Offset(0, 64)));
            diverseStyles.Add(DiverseStylesEnum.VehicleUsing, CreateBitmapStyle(LorraLia.Carsharing.Mobile.Portable.Properties.Resources.ImageBase64UsingVehicle, image_scale, new Offset(0, 64)));
            return diverseStyles;
        }

        /// <summary>
        /// The scale multiplies the bitmap size, and the offset moves the symbol relative to its
        /// map point.
        /// </summary>
        private static IStyle CreateBitmapStyle(string imageBase64, double scale, Offset offset)
        {
            var imageId = GetBitmapIdForBase64Image(imageBase64);

            var style = new SymbolStyle()
            {
                BitmapId = imageId,
                SymbolScale = scale,
                SymbolOffset = offset
            };

            return style;
        }

        /// <summary>
        /// Decodes the base64 text to image bytes and registers them with the Mapsui bitmap
        /// registry. The returned id is what SymbolStyle.BitmapId refers to. Each call registers a
        /// new entry, even for the same image.
        /// </summary>
        private static int GetBitmapIdForBase64Image(string imageBase64)
        {
            var imageBytes = Convert.FromBase64String(imageBase64);
            var image = new MemoryStream(imageBytes);

            return BitmapRegistry.Instance.Register(image);
        }

        #endregion

        #region PropertyChanged

        /// <summary>
        /// The event's own position is ignored; CreateActualLocalisation reads the geolocator's
        /// last known location instead. The call is not awaited, so the try only covers the part
        /// that runs before its first await.
        /// </summary>
        private void Current_PositionChanged(object sender, PositionEventArgs e)
        {
            try
            {
                CreateActualLocalisation();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refreshes the position marker, then recentres on the stored position. The refresh is not
        /// awaited, so the recentre may use the position from before it finishes.
        /// </summary>
        private void CenterMap(object sender, EventArgs e)
        {
            CreateActualLocalisation();
            mapControl.NativeMap.NavigateTo(GetLastKnownPosition());
        }

        //Slide Menu
        private void OnSlideMenu(object sender, EventArgs e)
        {
            // Visibility and enabled state are flipped together so that a hidden menu cannot take
            // input.
            SlideMenu.IsVisible = !SlideMenu.IsVisible;
            SlideMenu.IsEnabled = !SlideMenu.IsEnabled;
        }

        #endregion

        #region Loader

        /// <summary>
        /// Disables the whole page content while the overlay is shown, which blocks taps during
        /// network calls and navigation.
        /// </summary>
        void SetLoading(bool isLoading)
        {
            Content.IsEnabled = !isLoading;
            LoadingScreen.IsVisible = isLoading;
        }
        #endregion
    }
}
