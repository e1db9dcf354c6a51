/*
 * Shows the operator's phone number and e-mail under localized captions. The two buttons hand tel:
 * and mailto: URIs to the platform, which picks the app that opens them, and the back handler pops
 * the page.
 */
using System;
using LorraLia.Carsharing.Mobile.Portable.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Carsharing.Mobile.Portable
{
    /// <summary>
    /// Contact with the operator: a phone call or an e-mail.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactPage : ContentPage
    {
        // Placeholders: the operator's real contact data is not in the repository.
        private const string PhoneNumber = "+48000000000";
        private const string Email = "kontakt@brilanex.example";

        public ContactPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Captions are set again from AppResources each time the page appears, not once in the
            // constructor.
            LabelQuestions.Text = AppResources.ContactPage_Questions;
            ButtonCall.Text = AppResources.ContactPage_Call;
            ButtonWrite.Text = AppResources.ContactPage_Write;
            LabelPhoneNumber.Text = PhoneNumber;
            LabelEmail.Text = AppResources.Common_AdresEmail + " " + Email;
        }

        private void OnCallPhone(object sender, EventArgs e)
        {
            // The number goes after tel: as it stands. Device.OpenUri leaves to the platform which
            // app handles the URI.
            Device.OpenUri(new Uri("tel:" + PhoneNumber));
        }

        private void OnCallMail(object sender, EventArgs e)
        {
            // The address goes into a mailto: URI with no subject or body.
            Device.OpenUri(new Uri("mailto:" + Email));
        }

        private async void OnCallBack(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
    }
}
