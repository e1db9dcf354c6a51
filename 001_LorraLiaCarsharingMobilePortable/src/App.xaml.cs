/*
 * Boots the app: it points the shared service settings at a base address, creates a configuration
 * and shows the main page inside a navigation stack. Static properties hold the account, token,
 * device and configuration for the whole app, and RunListening starts location updates that keep
 * the last known position in shared constants.
 */
using System;





using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LorraLia.Carsharing.Mobile.Portable.Model;
using Scooter.Repo.ScooterServices.Common;
using Mapsui.Geometries;
using Scooter.Repo.Shared.Tools;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
namespace LorraLia.Carsharing.Mobile.Portable
{
    public partial class App : Application
    {
        public static MyAccount MyAccount { get; set; }
        public static IdentityToken IdentityToken { get; set; }
        public static DeviceDto DeviceDto { get; set; }




        public static Configuration Configuration { get; set; }

        public static bool InitLocalize { get; set; }

        public App()
        {
            InitializeComponent();
            // The environment variable, when set, takes precedence over the built-in service
            // address.
            Consts.SetUrl(Environment.GetEnvironmentVariable("SCOOTER_SERVICE_URL") ?? "https://bikes-service.example/ScooterService/", "YOUR_API_KEY");
            Configuration= new Configuration();

            MainPage = new NavigationPage(new MainPage());
        }





        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }



        public static async void RunListening()
        {
            try
            {

                // The flag is set only after listening starts, so a failed start leaves it false
                // and a later call tries again.
                if (!InitLocalize)
                {
                    // Updates arrive at most every 10 seconds and after at least 100 metres of
                    // movement, without heading.
                    await CrossGeolocator.Current.StartListeningAsync(TimeSpan.FromSeconds(10), 100, false);
                    CrossGeolocator.Current.PositionChanged += Current_PositionChanged;
                    InitLocalize = true;
                }

            }
            catch (System.Exception)
            {
            }
        }

        static void Current_PositionChanged(object sender, PositionEventArgs e)
        {
            try
            {
                // Point takes X then Y, so longitude goes first and latitude second.
                Scooter.Repo.Shared.Tools.Consts.LastKnowPosition = new Mapsui.Geometries.Point(e.Position.Longitude, e.Position.Latitude);
                Scooter.Repo.Shared.Tools.Consts.IsKnowPosition = true;
            }
            catch(Exception)
            {
            }
        }



        private void callWCF()
        {
        }
        private async void callWCF2()
        {
        }
    }
}
