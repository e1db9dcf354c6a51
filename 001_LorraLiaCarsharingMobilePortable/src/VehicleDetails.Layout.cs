using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorraLia.Carsharing.Mobile.Portable;
using LorraLia.Carsharing.Mobile.Portable.ApplicationControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using LorraLia.Carsharing.Mobile.Portable.Models;

namespace LorraLia.Carsharing.Mobile.Portable
{
    public partial class VehicleDetails : ContentPage
    {
        /// <summary>
        /// Set by the action handlers. OnCallBackToMenu reads it to choose between pushing
        /// UserPanel and popping.
        /// </summary>
        public bool IsActionPerformed { get; set; }

        private RowDefinition VehicleDetailsLayoutSize;
        private StackLayout VehicleDetailsLayout;
        private Image VehicleIcon;
        private Label LabelState;
        private Label LabelStateValue;
        private Label LabelRange;
        private Label LabelRangeValue;
        private Image PowerIcon1;
        private Image PowerIcon2;
        private Image PowerIcon3;
        private Image PowerIcon4;
        private Image PowerIcon1g;
        private Image PowerIcon2g;
        private Image PowerIcon3g;
        private Image PowerIcon4g;
        private Label LabelRegistration;
        private Label LabelRegistrationValue;
        private Label LabelSideNumber;
        private Label LabelSideNumberValue;
        private Label LabelReservationTo;
        private Label LabelReservationToValue;
        private StackLayout StackLayoutLight;
        private Frame ButtonLightOn;
        private Frame ButtonLightOff;
        private Label Message;
        private Frame ButtonNavigate;
        private Label LabelNavigate;
        private Frame ButtonRefresh;
        private Label LabelRefresh;
        private Frame ButtonBugReport;
        private Label LabelReportProblem;
        private Frame ButtonReserve;
        private Label LabelBookNow;
        private Frame ButtonRunVehicle;
        private Label LabelRun;
        private Frame ButtonParkVehicle;
        private Label LabelPaidParking;
        private Frame ButtonCancel;
        private Label LabelCancel;
        private Frame ButtonCancelRunning;
        private Label LabelCancelRunning;
        private Label LabelYourRental;
        private StackLayout UserHistoryList;
        private Grid SlideMenu;
        private ActivityIndicator LoadingScreen;

#if OLD_SERVICE_LAYER // the older app's constructor (App.CarSharingService, Vehicle, ServiceResource): not built; the layout below is
        public VehicleDetails(Vehicle vehicle)
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            if (vehicle.Type == 1)
            {
                VehicleDetailsLayout.Children.Remove(PowerIcon2);
                VehicleDetailsLayout.Children.Remove(PowerIcon3);
                VehicleDetailsLayout.Children.Remove(PowerIcon4);
                VehicleDetailsLayout.Children.Remove(PowerIcon3g);
                VehicleDetailsLayout.Children.Remove(PowerIcon4g);
            }

            var priceJson = App.CarSharingService.GetVehicleDetailsPriceLabel(vehicle.Type);

            VehicleIcon.Source = Helpers.GetImageForVehicleType(vehicle.Type, vehicle.Status == (int)VehicleStatus.Reserved);
            VehicleDetailsLayoutSize.Height = priceJson.ImageHeight;

            LabelSideNumberValue.Text = vehicle.SideNumber;
            LabelStateValue.Text = Helpers.GetStatusForVehicle(vehicle.Status);

            LabelRegistrationValue.Text = vehicle.RegisterNumber;

            LabelReservationTo.IsVisible = vehicle.Status == (int)VehicleStatus.Reserved;
            LabelReservationToValue.IsVisible = vehicle.Status == (int)VehicleStatus.Reserved;

            var vehicleStatus = Helpers.GetStatusForVehicle(vehicle.Status);
            // Free is detected by comparing the status text with "Wolny". If GetStatusForVehicle
            // returns different wording, the reserve button stays hidden for every vehicle.
            var isVehicleFree = vehicleStatus == "Wolny";

            // A null session counts as neither booked nor running, so a signed-out user still sees
            // the reserve button on a free vehicle.
            var isUserRentalBooked = App.UserSession != null && App.UserSession.MyCurrentRetnalPhase == (int)RentalPhase.Booked;
            var isUserRentalRunning = App.UserSession != null && App.UserSession.MyCurrentRetnalPhase == (int)RentalPhase.Running;

            ButtonReserve.IsVisible = isVehicleFree && !isUserRentalBooked && !isUserRentalRunning;
            ButtonCancel.IsVisible = isUserRentalBooked;

            ButtonNavigate.IsVisible = vehicle.Status == (int)VehicleStatus.Reserved;

            if (priceJson.PriceLines != null && priceJson.PriceLines.Any())
            {
                foreach (var priceLine in priceJson.PriceLines)
                {
                    UserHistoryList.Children.Add(new Frame
                    {
                        Padding = new Thickness(0, 5),
                        Content = new Label
                        {
                            FontSize = 12,
                            HorizontalTextAlignment = TextAlignment.Center,
                            Text = priceLine
                        }
                    });
                }
            }

            // Each icon compares the charge against its own threshold, so icons can show
            // independently. For example, ticks 25/50/75/100 with a charge of 60 show icons 1 and
            // 2 only.
            PowerIcon1.IsVisible = vehicle.Charge >= priceJson.PowerTick1;
            PowerIcon2.IsVisible = vehicle.Charge >= priceJson.PowerTick2;
            PowerIcon3.IsVisible = vehicle.Charge >= priceJson.PowerTick3;
            PowerIcon4.IsVisible = vehicle.Charge >= priceJson.PowerTick4;

            LabelNavigate.Text = ServiceResource.NavigateLabel;
            LabelRefresh.Text = ServiceResource.RefreshLabel;
            LabelYourRental.Text = ServiceResource.YourRentalLabel;

            LabelReportProblem.Text = ServiceResource.ReportProblemLabel;

            LabelBookNow.Text = ServiceResource.BookNowLabel;
            LabelCancelRunning.Text = ServiceResource.EndLabel;
            LabelCancel.Text = ServiceResource.CancelLabel;
            LabelRun.Text = ServiceResource.RunLabel;
            LabelPaidParking.Text = ServiceResource.PaidParkingLabel;

            LabelState.Text = ServiceResource.StateLabel;
            LabelRange.Text = ServiceResource.RangeLabel;
            
            LabelRegistration.Text = ServiceResource.RegistrationLabel;
            LabelSideNumber.Text = ServiceResource.SideNumberLabel;
            LabelReservationTo.Text = ServiceResource.ReservationToLabel;
            // ReservationTo may be null, which shows an empty value. HH gives a 24-hour clock,
            // e.g. 14:05:09.
            LabelReservationToValue.Text = vehicle.ReservationTo != null 
                ? ((DateTime)vehicle.ReservationTo).ToString("HH:mm:ss") 
                : string.Empty;

            // Bindings inside SlideMenu resolve against this page.
            SlideMenu.BindingContext = this;
            // InitializeComponent starts the indicator visible and spanning both rows. It has to
            // be hidden here, or it keeps covering the page.
            LoadingScreen.IsVisible = false;

        }
#endif

        /// <summary>
        /// Builds the whole page in code and assigns every field. The constructor reads those
        /// fields, so this must run first.
        /// </summary>
        private void InitializeComponent()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            if (Device.RuntimePlatform == Device.iOS)
                Padding = new Thickness(0, 40, 0, 0);

            var mainGrid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var backgroundBox = new BoxView { Color = Color.FromRgb(227, 215, 31) };
            Grid.SetRow(backgroundBox, 0);
            Grid.SetRowSpan(backgroundBox, 2);
            mainGrid.Children.Add(backgroundBox);

            var backgroundImage = new Image
            {
                Source = "Background.png",
                Aspect = Aspect.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(backgroundImage, 0);
            Grid.SetRowSpan(backgroundImage, 2);
            mainGrid.Children.Add(backgroundImage);

            // Header with back button, logo and menu button
            var headerGrid = new Grid();
            Grid.SetRow(headerGrid, 0);
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var backImage = new Image
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                Source = "Back.png",
                HeightRequest = 30,
                Margin = new Thickness(20, 0, 0, 0)
            };
            Grid.SetColumn(backImage, 0);
            AddTapHandler(backImage, OnCallBackToMenu);
            headerGrid.Children.Add(backImage);

            var logoImage = new Image
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Source = "MobileLogo.png"
            };
            Grid.SetColumn(logoImage, 1);
            headerGrid.Children.Add(logoImage);

            var menuImage = new Image
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                Source = "Hamburger.png",
                HeightRequest = 20,
                Margin = new Thickness(0, 0, 20, 0)
            };
            Grid.SetColumn(menuImage, 2);
            AddTapHandler(menuImage, OnSlideMenu);
            headerGrid.Children.Add(menuImage);

            mainGrid.Children.Add(headerGrid);

            var scrollView = new ScrollView { Orientation = ScrollOrientation.Vertical };
            Grid.SetRow(scrollView, 1);

            var contentGrid = new Grid { RowSpacing = 0 };
            VehicleDetailsLayoutSize = new RowDefinition { Height = GridLength.Auto };
            contentGrid.RowDefinitions.Add(VehicleDetailsLayoutSize);
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            VehicleDetailsLayout = new StackLayout { Spacing = 0 };
            Grid.SetRow(VehicleDetailsLayout, 0);

            var detailsGrid = new Grid { RowSpacing = 0, IsVisible = true };
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition());
            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition());

            VehicleIcon = new Image
            {
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Source = "scooterCleanIcon.png",
                Margin = new Thickness(5, 5, 5, 5)
            };
            Grid.SetColumn(VehicleIcon, 0);
            detailsGrid.Children.Add(VehicleIcon);

            var infoLayout = new StackLayout { Spacing = 0 };
            Grid.SetColumn(infoLayout, 1);
            infoLayout.Children.Add(new BoxView { HeightRequest = 20 });

            LabelState = CreateInfoLabel("Stan:", TextAlignment.Center);
            infoLayout.Children.Add(LabelState);
            LabelStateValue = CreateValueLabel(TextAlignment.Center);
            infoLayout.Children.Add(LabelStateValue);
            infoLayout.Children.Add(new BoxView { HeightRequest = 10 });

            var rangeGrid = new Grid { RowSpacing = 0, VerticalOptions = LayoutOptions.CenterAndExpand };
            rangeGrid.ColumnDefinitions.Add(new ColumnDefinition());
            rangeGrid.ColumnDefinitions.Add(new ColumnDefinition());
            rangeGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var rangeLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 0
            };
            Grid.SetColumn(rangeLayout, 0);
            LabelRange = CreateInfoLabel("Zasięg;", TextAlignment.End);
            rangeLayout.Children.Add(LabelRange);
            LabelRangeValue = CreateValueLabel(TextAlignment.Start);
            rangeLayout.Children.Add(LabelRangeValue);
            rangeGrid.Children.Add(rangeLayout);

            var powerLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(-15, 5, 15, 5),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(powerLayout, 0);
            Grid.SetColumn(powerLayout, 1);
            PowerIcon1 = CreatePowerIcon("PowerIcon.png");
            powerLayout.Children.Add(PowerIcon1);
            PowerIcon2 = CreatePowerIcon("PowerIcon.png");
            powerLayout.Children.Add(PowerIcon2);
            PowerIcon3 = CreatePowerIcon("PowerIcon.png");
            powerLayout.Children.Add(PowerIcon3);
            PowerIcon4 = CreatePowerIcon("PowerIcon.png");
            powerLayout.Children.Add(PowerIcon4);
            PowerIcon1g = CreatePowerIcon("PowerIconGray.png");
            powerLayout.Children.Add(PowerIcon1g);
            PowerIcon2g = CreatePowerIcon("PowerIconGray.png");
            powerLayout.Children.Add(PowerIcon2g);
            PowerIcon3g = CreatePowerIcon("PowerIconGray.png");
            powerLayout.Children.Add(PowerIcon3g);
            PowerIcon4g = CreatePowerIcon("PowerIconGray.png");
            powerLayout.Children.Add(PowerIcon4g);
            rangeGrid.Children.Add(powerLayout);

            infoLayout.Children.Add(rangeGrid);
            infoLayout.Children.Add(new BoxView { HeightRequest = 10 });

            LabelRegistration = CreateInfoLabel("Rejestracja:", TextAlignment.End);
            infoLayout.Children.Add(LabelRegistration);
            LabelRegistrationValue = CreateValueLabel(TextAlignment.Start);
            infoLayout.Children.Add(LabelRegistrationValue);
            infoLayout.Children.Add(new BoxView { HeightRequest = 10 });

            LabelSideNumber = CreateInfoLabel("Numer boczny:", TextAlignment.End);
            infoLayout.Children.Add(LabelSideNumber);
            LabelSideNumberValue = CreateValueLabel(TextAlignment.Start);
            infoLayout.Children.Add(LabelSideNumberValue);
            infoLayout.Children.Add(new BoxView { HeightRequest = 10 });

            LabelReservationTo = CreateInfoLabel("Rezerwacja do:", TextAlignment.End);
            LabelReservationTo.IsVisible = false;
            infoLayout.Children.Add(LabelReservationTo);
            LabelReservationToValue = CreateValueLabel(TextAlignment.Start);
            LabelReservationToValue.IsVisible = false;
            infoLayout.Children.Add(LabelReservationToValue);

            StackLayoutLight = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 10,
                IsVisible = false,
                Margin = new Thickness(0, 0, 20, 0)
            };
            ButtonLightOn = CreateLightButton("LightOn.png", OnCallLightOn);
            StackLayoutLight.Children.Add(ButtonLightOn);
            ButtonLightOff = CreateLightButton("LightOff.png", OnCallLightOff);
            StackLayoutLight.Children.Add(ButtonLightOff);
            infoLayout.Children.Add(StackLayoutLight);
            infoLayout.Children.Add(new BoxView { HeightRequest = 10 });

            detailsGrid.Children.Add(infoLayout);
            VehicleDetailsLayout.Children.Add(detailsGrid);

            Message = new Label
            {
                Margin = new Thickness(30, 0, 30, 10),
                TextColor = Color.Red,
                FontSize = 20,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.End,
                IsVisible = false
            };
            VehicleDetailsLayout.Children.Add(Message);

            var actionsLayout = new StackLayout
            {
                Spacing = 10,
                Margin = new Thickness(20, 0, 20, 0)
            };
            Grid.SetRow(actionsLayout, 2);

            var orangeButtonColor = Color.FromRgb(228, 101, 0);
            var grayButtonColor = Color.FromRgb(88, 88, 90);

            LabelNavigate = CreateButtonLabel("NAWIGUJ", Color.FromRgba(27, 140, 45, 0));
            ButtonNavigate = CreateActionButton(orangeButtonColor, LabelNavigate, OnCallNavigate);
            actionsLayout.Children.Add(ButtonNavigate);

            LabelRefresh = CreateButtonLabel("ODŚWIEŻ", Color.FromRgba(27, 140, 45, 0));
            ButtonRefresh = CreateActionButton(orangeButtonColor, LabelRefresh, OnCallRefresh);
            actionsLayout.Children.Add(ButtonRefresh);

            LabelReportProblem = CreateButtonLabel("ZGŁOŚ PROBLEM", Color.FromRgba(255, 195, 40, 0));
            ButtonBugReport = CreateActionButton(orangeButtonColor, LabelReportProblem, OnCallBug);
            actionsLayout.Children.Add(ButtonBugReport);

            LabelBookNow = CreateButtonLabel("ZAREZERWUJ", Color.FromRgba(255, 195, 40, 0));
            ButtonReserve = CreateActionButton(grayButtonColor, LabelBookNow, OnCallReserve);
            actionsLayout.Children.Add(ButtonReserve);

            LabelRun = CreateButtonLabel("URUCHOM", Color.FromRgba(255, 195, 40, 0));
            ButtonRunVehicle = CreateActionButton(grayButtonColor, LabelRun, OnCallRunVehicle);
            actionsLayout.Children.Add(ButtonRunVehicle);

            LabelPaidParking = CreateButtonLabel("PŁATNY PARKING", Color.FromRgba(28, 77, 234, 0));
            ButtonParkVehicle = CreateActionButton(grayButtonColor, LabelPaidParking, OnCallParkVehicle);
            actionsLayout.Children.Add(ButtonParkVehicle);

            LabelCancel = CreateButtonLabel("ANULUJ", Color.FromRgba(48, 49, 48, 0));
            ButtonCancel = CreateActionButton(grayButtonColor, LabelCancel, OnCallCancel);
            actionsLayout.Children.Add(ButtonCancel);

            LabelCancelRunning = CreateButtonLabel("ZAKOŃCZ", Color.FromRgba(48, 49, 48, 0));
            ButtonCancelRunning = CreateActionButton(grayButtonColor, LabelCancelRunning, OnCallCancelRunning);
            actionsLayout.Children.Add(ButtonCancelRunning);

            actionsLayout.Children.Add(new BoxView { HeightRequest = 10 });
            VehicleDetailsLayout.Children.Add(actionsLayout);

            contentGrid.Children.Add(VehicleDetailsLayout);

            var rentalsLayout = new StackLayout { Spacing = 0 };
            Grid.SetRow(rentalsLayout, 1);

            var rentalsHeader = new StackLayout();
            LabelYourRental = new Label
            {
                Text = "TWOJE WYPOŻYCZENIA",
                FontSize = 15,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                IsVisible = true
            };
            rentalsHeader.Children.Add(LabelYourRental);
            rentalsHeader.Children.Add(new BoxView { HeightRequest = 15 });
            rentalsHeader.Children.Add(new Image
            {
                Source = "Separator4.png",
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Fill
            });
            rentalsLayout.Children.Add(rentalsHeader);

            UserHistoryList = new StackLayout();
            rentalsLayout.Children.Add(UserHistoryList);

            contentGrid.Children.Add(rentalsLayout);

            scrollView.Content = contentGrid;
            mainGrid.Children.Add(scrollView);

            SlideMenu = new Grid { IsVisible = false, IsEnabled = false };
            Grid.SetRow(SlideMenu, 0);
            Grid.SetRowSpan(SlideMenu, 2);
            SlideMenu.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
            SlideMenu.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var slideMenuControl = new ApplicationControls.SlideMenu();
            Grid.SetRow(slideMenuControl, 0);
            SlideMenu.Children.Add(slideMenuControl);

            var slideMenuOutside = new BoxView();
            Grid.SetColumn(slideMenuOutside, 1);
            AddTapHandler(slideMenuOutside, OnSlideMenu);
            SlideMenu.Children.Add(slideMenuOutside);

            mainGrid.Children.Add(SlideMenu);

            LoadingScreen = new ActivityIndicator
            {
                BackgroundColor = Color.FromRgba(109, 109, 109, 127),
                Color = Color.White,
                IsRunning = true,
                IsVisible = true
            };
            Grid.SetRow(LoadingScreen, 0);
            Grid.SetRowSpan(LoadingScreen, 2);
            mainGrid.Children.Add(LoadingScreen);

            Content = mainGrid;
        }

        /// <summary>
        /// Each call adds another recognizer. Calling it twice for one view makes a single tap fire
        /// the handler twice.
        /// </summary>
        private static void AddTapHandler(View view, EventHandler handler)
        {
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += handler;
            view.GestureRecognizers.Add(tapGestureRecognizer);
        }

        /// <summary>
        /// The parameter sets only vertical alignment; the horizontal alignment is always Start.
        /// </summary>
        private static Label CreateInfoLabel(string text, TextAlignment verticalTextAlignment)
        {
            return new Label
            {
                FontSize = 15,
                Text = text,
                TextColor = Color.Black,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = verticalTextAlignment
            };
        }

        private static Label CreateValueLabel(TextAlignment verticalTextAlignment)
        {
            return new Label
            {
                FontSize = 15,
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = verticalTextAlignment
            };
        }

        /// <summary>
        /// Icons start hidden. The constructor shows the coloured ones by charge threshold.
        /// </summary>
        private static Image CreatePowerIcon(string source)
        {
            return new Image
            {
                VerticalOptions = LayoutOptions.Center,
                Source = source,
                HeightRequest = 30,
                IsVisible = false
            };
        }

        private static Frame CreateLightButton(string source, EventHandler handler)
        {
            var button = new Frame
            {
                BackgroundColor = Color.FromRgba(88, 88, 90, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 60,
                CornerRadius = 30,
                Padding = new Thickness(0),
                Content = new Image
                {
                    Source = source,
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.Fill
                }
            };
            AddTapHandler(button, handler);
            return button;
        }

        private static Label CreateButtonLabel(string text, Color backgroundColor)
        {
            return new Label
            {
                Text = text,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = 20,
                BackgroundColor = backgroundColor,
                TextColor = Color.White
            };
        }

        private static Frame CreateActionButton(Color backgroundColor, Label label, EventHandler handler)
        {
            var button = new Frame
            {
                BackgroundColor = backgroundColor,
                HeightRequest = 40,
                CornerRadius = 20,
                Padding = new Thickness(0),
                Content = label
            };
            AddTapHandler(button, handler);
            return button;
        }

#if OLD_SERVICE_LAYER // the handlers of the older app, written against its service layer: not built
        private void OnSlideMenu(object sender, EventArgs eventArgs)
        {
            // IsEnabled doubles as the open/closed state, and IsVisible is always kept equal to
            // it. Tapping the box in column 1 closes the menu through this same toggle.
            if (!SlideMenu.IsEnabled)
            {
                SlideMenu.IsVisible = true;
                SlideMenu.IsEnabled = true;
            }
            else
            {
                SlideMenu.IsVisible = false;
                SlideMenu.IsEnabled = false;
            }
        }

        /// <summary>
        /// After any handler that sets IsActionPerformed, back pushes a new UserPanel instead of
        /// popping to the previous page. Navigate, run, park and end never set the flag.
        /// </summary>
        async void OnCallBackToMenu(object sender, EventArgs e)
        {
            if (IsActionPerformed)
                await Navigation.PushAsync(new UserPanel());
            else
                await Navigation.PopAsync();
        }

        void OnCallLightOn(object sender, EventArgs e)
        {
            IsActionPerformed = true;

            // The request runs off the calling thread. The handler returns at once, and the result
            // of the call is not used.
            Task.Run(async () =>
            {
                await App.CarSharingService.ChangeLightState(App.SelectedMapVehicle.IdVehicle, App.SelectedMapVehicle.Type, true);
            });

        }

        void OnCallLightOff(object sender, EventArgs e)
        {
            IsActionPerformed = true;

            Task.Run(async () =>
            {
                await App.CarSharingService.ChangeLightState(App.SelectedMapVehicle.IdVehicle, App.SelectedMapVehicle.Type, false);
            });
            
        }

        async void OnCallBug(object sender, EventArgs e)
        {
            IsActionPerformed = true;
            await Navigation.PushAsync(new BugReport(ServiceResource.BugReportReportProblem, App.SelectedMapVehicle.IdVehicle.ToString()));
        }

        void OnCallRefresh(object sender, EventArgs e)
        {
            IsActionPerformed = true;
            LoadingScreen.IsVisible = true;

            Task.Run(async () =>
            {
                var vehicle = await App.CarSharingService.GetVehicleAsync(App.SelectedMapVehicle.IdVehicle, App.SelectedMapVehicle.Type);

                Device.BeginInvokeOnMainThread(async () =>
                {
                    LoadingScreen.IsVisible = false;

                    // The refreshed page is pushed on top of this one, so each refresh adds another
                    // page to the stack.
                    await Navigation.PushAsync(new VehicleDetails(vehicle));
                });
            });
            
        }

        void OnCallNavigate(object sender, EventArgs e)
        {
            // The destination parameter takes latitude,longitude in that order, so X is sent as
            // the latitude.
            Device.OpenUri(new Uri(string.Format("https://www.google.com/maps/dir/?api=1&travelmode=walking&destination={0},{1}", 
                App.SelectedMapVehicle.X, App.SelectedMapVehicle.Y)));
        }

        void OnCallReserve(object sender, EventArgs e)
        {
            IsActionPerformed = true;

            // Disabled while the booking request runs so repeated taps cannot send it twice. It is
            // re-enabled only on failure, because success leaves this page.
            ButtonReserve.IsEnabled = false;

            Task.Run(async () =>
            {
                var res = await App.CarSharingService.BookVehicle(App.SelectedMapVehicle.IdVehicle, App.SelectedMapVehicle.Type);
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (res.ResultState)
                    {
                        // Format arguments: {0} is a newline plus the vehicle id, {1} is the platform
                        // newline, {2} is the server message.
                        await DisplayAlert(ServiceResource.ConfirmDialogTitle, 
                            String.Format(ServiceResource.BookNowLightOnMessage, 
                            "\n" + App.SelectedMapVehicle.IdVehicle.ToString(), Environment.NewLine, 
                            res.Message), 
                        ServiceResource.DialogCatpionOk);

                        // Popping before pushing means back from VehicleBooked does not return to this
                        // page.
                        await Navigation.PopAsync();
                        await Navigation.PushAsync(new VehicleBooked());
                    }
                    else
                    {
                        await DisplayAlert(ServiceResource.ErrorTitle, res.Message, ServiceResource.ErrorConfirmation);

                        ButtonReserve.IsEnabled = true;
                    }
                });
            });
        }

        void OnCallRunVehicle(object sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                var item = new Vehicle();

                item.IdVehicle = App.SelectedMapVehicle.IdVehicle;
                item.Type = App.SelectedMapVehicle.Type;

                // On the PIN path RentalPreRun is not called here; RentalCheck is opened instead.
                // The Vehicle passed to VehicleExt carries only the id and the type.
                if (App.CarSharingService.IsSendingSecurityPinEnabled && App.SelectedMapVehicle.Type == (int)VehicleType.Scooter)
                {
                    Device.BeginInvokeOnMainThread(async () => await Navigation.PushAsync(new RentalCheck()));
                }
                else
                {
                    await App.CarSharingService.RentalPreRun(App.SelectedMapVehicle.IdVehicle, App.SelectedMapVehicle.Type);
                    Device.BeginInvokeOnMainThread(async () => await Navigation.PushAsync(new VehicleExt(item)));
                }
            });

        }

        void OnCallParkVehicle(object sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                var res = await App.CarSharingService.ParkVehicle(App.SelectedMapVehicle.IdVehicle, App.SelectedMapVehicle.Type);

                Device.BeginInvokeOnMainThread(async () =>
                {
                    // The server message is shown as a confirmation whatever the outcome of the call,
                    // and the page is then left for UserPanel.
                    await DisplayAlert(ServiceResource.ConfirmDialogTitle, res.Message, ServiceResource.DialogCatpionOk);

                    await Navigation.PopAsync();
                    await Navigation.PushAsync(new UserPanel());
                });
            });
        }

        async void OnCallCancel(object sender, EventArgs e)
        {
            IsActionPerformed = true;

            LoadingScreen.IsVisible = true;

            // This handler awaits on the calling thread without Task.Run. The loading screen is
            // hidden on both branches before any alert.
            var cancelResult = await App.CarSharingService.BookVehicleCancel(App.SelectedMapVehicle.IdVehicle, App.SelectedMapVehicle.Type);
            
            if (cancelResult.ResultState)
            {
                LoadingScreen.IsVisible = false;

                // Notify User
                await DisplayAlert(ServiceResource.ConfirmDialogTitle, 
                    String.Format(ServiceResource.BookNowCancelReturnMessage, "\n" + App.SelectedMapVehicle.IdVehicle.ToString(), Environment.NewLine), 
                    ServiceResource.DialogCatpionOk);

                await Navigation.PopAsync();

                await Navigation.PushAsync(new UserPanel());
            }
            else
            {
                LoadingScreen.IsVisible = false;
                await DisplayAlert(ServiceResource.ErrorTitle, cancelResult.Message, ServiceResource.ErrorConfirmation);
            }
        }

        void OnCallCancelRunning(object sender, EventArgs e)
        {
            Task.Run(async () =>
            {    
                // StopRental takes no vehicle id. N2 gives two decimals with group separators in
                // the current culture, e.g. 1234.5 becomes "1,234.50" under en-US.
                var res = await App.CarSharingService.StopRental();

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Navigation.PopAsync();
                    await Navigation.PushAsync(new RentalEndInfo(
                        new List<KeyValuePair<string, string>>
                        {
                            new KeyValuePair<string, string>(ServiceResource.PriceSummaryRentPaymentBlock, res.PaymentBlock.ToString("N2")),
                            new KeyValuePair<string, string>(ServiceResource.PriceSummaryRentPaymentPerDurationPart, res.PaymentPerDurationPart.ToString("N2")),
                            new KeyValuePair<string, string>(ServiceResource.PriceSummaryRentPaymentPerMilesPart, res.PaymentPerMilesPart.ToString("N2")),
                            new KeyValuePair<string, string>(ServiceResource.PriceSummaryRentTotalValue, res.TotalPrice.ToString("N2"))
                        }));
                });
            });

        }
#endif

    }
}
