/*
 * Backs the contact page with three commands that hand a fixed mail or web target to
 * Xamarin.Essentials Launcher, so the platform opens it in an outside app. EmailOrPhone stores its
 * value through BaseViewModel.SetProperty.
 */
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.ViewModels;
using LorraLia.Hi.MobileApp.Views.Pages;
using System;
using System.Windows.Input;
using Xamarin.Essentials;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class ContactViewModel : BaseViewModel
    {
        private string _emailOrPhone;

        public string EmailOrPhone
        {
            get => _emailOrPhone;
            set 
            {
                SetProperty(ref _emailOrPhone, value);
            }
        }

        public ICommand WriteToUsCommand { get; private set; }
        public ICommand AboutUsCommand { get; private set; }
        public ICommand RegulationCommand { get; private set; }

        public ContactViewModel()
        {
            // A mailto URI makes the platform open its mail composer addressed to that mailbox.
            WriteToUsCommand = new Command(async () =>
            {
                try
                {
                    Xamarin.Essentials.Launcher.OpenAsync(new Uri("mailto:office@contact.example"));
                }
                catch (Exception ex)
                {
               
                }
            });

            AboutUsCommand = new Command(async () =>
            {
                try
                {
                    // The https URI opens in whichever browser the device uses by default.
                    Xamarin.Essentials.Launcher.OpenAsync(new Uri("https://company.example/"));
                }
                catch (Exception ex)
                {

                }
            });

            RegulationCommand = new Command(async () =>
            {
                try
                {
                    // The device chooses which app shows the linked PDF, which may be a browser or
                    // a document viewer.
                    Xamarin.Essentials.Launcher.OpenAsync(new Uri("https://company.example/files/regulamin.pdf"));
                }
                catch (Exception ex)
                {

                }
            });

        }
    }   
}
