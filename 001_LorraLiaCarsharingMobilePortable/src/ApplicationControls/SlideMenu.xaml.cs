/*
 * Drives a slide-out menu whose buttons either swap login and logout controls, open external pages
 * or push new pages onto the navigation stack. SetLogin reads the shared App.IdentityToken and
 * App.MyAccount to decide which account controls show, and SetResources fills every label from
 * AppResources. Each handler first hides and disables the parent view, which closes the menu, and
 * then acts. Payment and bug reporting send a user without a token to PermisionsPage, passing the
 * name of the page they asked for.
 */
using System;
using LorraLia.Carsharing.Mobile.Portable.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace LorraLia.Carsharing.Mobile.Portable.ApplicationControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SlideMenu : ContentView
    {
        public SlideMenu()
        {
            // Must come first: SetLogin and SetResources write to the named XAML elements, which
            // exist only after InitializeComponent has run.
            InitializeComponent();
            SetLogin();
            SetResources();
        }

        /// <summary>
        /// Public, so it can be rerun when the session changes; the logout handler calls it after
        /// clearing App's account fields.
        /// </summary>
        public void SetLogin()
        {
            // A missing token or a missing account alone counts as signed out, so a token without
            // an account still shows the login and create-account frames.
            if (App.IdentityToken == null || App.MyAccount == null)
            {
                FrameLogin.IsVisible = true;
                FrameCreateAccount.IsVisible = true;
                FrameLogout.IsVisible = false;
                // Cleared as well as hidden so no earlier user's login name stays in the label
                // after logout.
                UserLogin.Text = string.Empty;
                UserLogin.IsVisible = false;
            }
            else
            {
                FrameLogin.IsVisible = false;
                FrameCreateAccount.IsVisible = false;
                FrameLogout.IsVisible = true;
                UserLogin.Text = App.MyAccount.Login;
                UserLogin.IsVisible = true;
            }
        }
        

        #region Resources
        /// <summary>
        /// All visible captions come from AppResources, not from the XAML, so changing menu text
        /// means changing the resource entries.
        /// </summary>
        public void SetResources()
        {
            ButtonLogin.Text = AppResources.SlideMenu_Login;
            ButtonRegister.Text = AppResources.SlideMenu_Register;
            ButtonLogout.Text = AppResources.SlideMenu_Logout;
            ButtonMap.Label = AppResources.Common_Map;
            ButtonHowItWork.Label = AppResources.SlideMenu_HowItWork;
            ButtonRegulations.Label = AppResources.SlideMenu_Regulations;
            ButtonReportError.Label = AppResources.SlideMenu_ReportError;
            ButtonPayment.Label = AppResources.Common_AddCredits;
        }
        #endregion

        #region Events
        async private void OnMainMenuButtonLogin(object sender, EventArgs e)
        {
            // Every handler begins this way: both flags are cleared so the parent neither shows
            // nor takes input while the next page opens.
            this.ParentView.IsVisible = false;
            this.ParentView.IsEnabled = false;

            await this.Navigation.PushAsync(new PermisionsPage("MainPage"));
        }

        async private void OnMainMenuButtonLogout(object sender, EventArgs e)
        {
            this.ParentView.IsVisible = false;
            this.ParentView.IsEnabled = false;

            // Session fields and the saved login are cleared before SetLogin runs, because
            // SetLogin reads these fields to pick the signed-out layout.
            App.MyAccount = null;
            App.IdentityToken = null;
            Tools.PermissionHelper.CleanSavedLogin();
            this.SetLogin();

            await this.Navigation.PushAsync(new PermisionsPage("MainPage"));
        }

        async void OnCreateAccount(object sender, EventArgs e)
        {
            this.ParentView.IsVisible = false;
            this.ParentView.IsEnabled = false;

            await this.Navigation.PushAsync(new CreateAccountPage());
        }

        async private void OnCallGoToOsMap(object sender, EventArgs e)
        {

            // Permission is requested only when the check does not return Granted, and the answer
            // is not inspected, so the map page is pushed whatever the user chose.
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.LocationWhenInUse);
            if (status != PermissionStatus.Granted)
            {
                var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.LocationWhenInUse);
            }


            this.ParentView.IsVisible = false;
            this.ParentView.IsEnabled = false;

            await this.Navigation.PushAsync(new MapsOSPage());
        }

        async private void OnCallGoToPaymentPage(object sender, EventArgs e)
        {
            this.ParentView.IsVisible = false;
            this.ParentView.IsEnabled = false;

            // Only the token is checked here, whereas SetLogin also needs MyAccount, so a token
            // without an account still opens PaymentPage directly.
            if (App.IdentityToken == null)
            {
                await this.Navigation.PushAsync(new PermisionsPage("PaymentPage"));
            }
            else
            {
                await this.Navigation.PushAsync(new PaymentPage());
            }
        }

        private void OnHide(object sender, EventArgs e)
        {
            this.ParentView.IsVisible = false;
            this.ParentView.IsEnabled = false;
        }

        private void OnCallHowItWork(object sender, EventArgs e)
        {
            this.ParentView.IsVisible = false;
            this.ParentView.IsEnabled = false;
            // The menu is closed before the external address is opened outside the app.
            Device.OpenUri(new Uri("http://citybikes.example"));
        }

        private void OnCallRegulations(object sender, EventArgs e)
        {
            this.ParentView.IsVisible = false;
            this.ParentView.IsEnabled = false;
            Device.OpenUri(new Uri("http://citybikes.example/files/regulamin.pdf"));
        }

        private void OnCallPrice(object sender, EventArgs e)
        {
            this.ParentView.IsVisible = false;
            this.ParentView.IsEnabled = false;
            // Opens the same address as OnCallHowItWork.
            Device.OpenUri(new Uri("http://citybikes.example"));
        }

        async private void OnCallBug(object sender, EventArgs e)
        {
            this.ParentView.IsVisible = false;
            this.ParentView.IsEnabled = false;

            // Same gate as payment: without a token the page name goes to PermisionsPage,
            // otherwise BugReportingPage opens with an empty string argument.
            if (App.IdentityToken == null)
            {
                await this.Navigation.PushAsync(new PermisionsPage("BugReportingPage"));
            }
            else
            {
                await this.Navigation.PushAsync(new BugReportingPage(""));
            }
        }
        #endregion

    }
}
