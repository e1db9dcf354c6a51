/*
 * Sets experimental Xamarin.Forms flags, creates the shared MainRoot, shows MainPage, and marks
 * MainRoot as in the background while the app sleeps. MainRoot is static and is created only when
 * null, so a re-created App keeps the existing one.
 */
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.Root;
using LorraLia.Hi.MobileApp.Views;

namespace LorraLia.Hi.MobileApp
{
    public partial class App : Application
    {        
        public static MainRoot MainRoot { get; set; }
        public static int? OpenOffer { get; set; }

        /// <summary>
        /// Returns null when the current MainPage is not a MainPage, because of the as-cast.
        /// </summary>
        public static MainPage GetMainPage()
        {
            return Current.MainPage as MainPage;
        }
        
        public App()
        {
            // The flags are set before any page is built.
            Device.SetFlags(new[] {
                "CarouselView_Experimental",
                "MediaElement_Experimental",
                "SwipeView_Experimental",
                "RadioButton_Experimental",
                "CollectionView_Experimental",
                "Markup_Experimental"
            });

            InitializeComponent();
            if (MainRoot == null)
            {
                MainRoot = new MainRoot();
            }
            MainPage = new MainPage();
            // Applies only on Android, where it sets the soft keyboard adjust mode to Unspecified.
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.UseWindowSoftInputModeAdjust(Xamarin.Forms.Application.Current.On<Xamarin.Forms.PlatformConfiguration.Android>(), Xamarin.Forms.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust.Unspecified);
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
            // MainRoot is non-null here because the constructor creates it.
            MainRoot.IsBackground = true;
        }

        protected override void OnResume()
        {
            MainRoot.IsBackground = false;
        }
    }
}
