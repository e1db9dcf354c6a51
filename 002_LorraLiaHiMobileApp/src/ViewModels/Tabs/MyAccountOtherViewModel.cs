/*
 * Loads, edits and saves the user's TikTok, Instagram and Facebook handles and profile
 * description, and opens a chosen handle's page in the browser. OnAppearing fetches the four
 * values through App.MainRoot.HiClient and fills the bindable properties only when CheckResponse
 * reports success. SaveCommand sends whatever the properties hold at that moment back through the
 * same client. Both network paths first check Connectivity; without internet access they show an
 * alert popup and stop before any request. GoToSocialCommand reads the same properties to build
 * profile URLs.
 */
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Root;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using Rg.Plugins.Popup.Services;
using System;
using System.Net;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class MyAccountOtherViewModel : BaseViewModel
    {
        private string _urlToTikTok;
        public string UrlToTikTok
        {
            get { return _urlToTikTok; }
            set { SetProperty(ref _urlToTikTok, value); }
        }
        private string _urlToInstagram;
        public string UrlToInstagram
        {
            get { return _urlToInstagram; }
            set { SetProperty(ref _urlToInstagram, value); }
        }
        private string _urlToFacebook;
        public string UrlToFacebook
        {
            get { return _urlToFacebook; }
            set { SetProperty(ref _urlToFacebook, value); }
        }

        private string _profileDescription;

        public string ProfileDescription
        {
            get { return _profileDescription; }
            set { SetProperty(ref _profileDescription, value); }
        }
        public ICommand RecommendationsCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand GoToSocialCommand { get; private set; }
        /// <summary>
        /// Navigation is stored first because RecommendationsCommand pushes RecommendedPage onto it
        /// when the command runs.
        /// </summary>
        public MyAccountOtherViewModel(INavigation navigation)
        {
            Navigation = navigation;

            RecommendationsCommand = new Command(async () =>
            {
                await Navigation.PushAsync(new RecommendedPage());
            });
            SaveCommand = new Command(async () =>
            {
                var current = Connectivity.NetworkAccess;

                // Anything other than full internet access counts as offline here, including
                // constrained or local-only access.
                if (current != NetworkAccess.Internet)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(
                        "Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.",
                        "",
                        null)));
                    return;
                }
                // Sends all four fields together, including any that are null or empty.
                // CheckResponse receives the reply with the saved-changes text as its second
                // argument.
                var response = await App.MainRoot.HiClient.SetOtherAccountInfo(
                    App.MainRoot.CurrentUser,
                    UrlToTikTok,
                    UrlToInstagram,
                    UrlToFacebook,
                    ProfileDescription,
                    App.MainRoot.DeviceStruct);
                await App.MainRoot.CheckResponse(response.ErrorInfo, "Zapisano zmiany");
            });
            // The parameter picks the site by exact, case-sensitive match; any other string, or
            // null, matches no case and does nothing. A malformed URI or a failed launch throws
            // into the empty catch, so the user sees no error.
            GoToSocialCommand = new Command<string>(async (social) =>
            {
                try
                {
                    switch (social)
                    {
                        case "TikTok":
                            await Launcher.OpenAsync(new Uri($"http://www.tiktok.com/@{UrlToTikTok}"));
                            break;
                        case "Instagram":
                            await Launcher.OpenAsync(new Uri($"http://www.instagram.com/{UrlToInstagram}"));
                            break;
                        case "Facebook":
                            await Launcher.OpenAsync(new Uri($"http://www.facebook.com/{UrlToFacebook}"));
                            break;
                    }
                }
                catch (Exception)
                {
                    //Nie udało się przejść na stronę
                }
            });
        }
        public async void OnAppearing()
        {
            var current = Connectivity.NetworkAccess;

            if (current != NetworkAccess.Internet)
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(
                    "Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.",
                    "",
                    null)));
                return;
            }

            var response = await App.MainRoot.HiClient.GetOtherAccountInfo(
                App.MainRoot.CurrentUser,
                App.MainRoot.DeviceStruct);
            var isSuccess = await App.MainRoot.CheckResponse(response.ErrorInfo);

            // On failure the properties keep their earlier values, so a failed reload leaves the
            // last shown data in place.
            if (isSuccess)
            {
                UrlToTikTok = response.UrlToTikTok;
                UrlToInstagram = response.UrlToInstagram;
                UrlToFacebook = response.UrlToFacebook;
                ProfileDescription = response.Description;
            }
        }
    }
}
