/*
 * Completes a Facebook sign-in against the app's web service. The Facebook token and user id are
 * sent together with the device data and the secret key. On success, the returned user id and
 * token become the current user and are saved to storage. Once the account loads, a menu refresh
 * message is sent and the main page is shown.
 */
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.WebService.Models;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.Models.ListViewItems;

namespace LorraLia.Hi.MobileApp.Services
{
    public class LoginFacebookProccess
    {
        public LoginFacebookProccess()
        {
        }

        public async void TryLogin(string accessToken, string userId)
        {
            var loginResult = await App.MainRoot.HiClient.LoginByFacebook(accessToken, userId, App.MainRoot.DeviceStruct, App.MainRoot.GetSecretKey());
            // A null ErrorInfo is the success signal; any error ends the method quietly and no
            // user is set.
            if (loginResult.ErrorInfo == null)
            {

                App.MainRoot.CurrentUser = new UserLoginToken()
                {
                    UserId = loginResult.UserId.Value,
                    UserToken = loginResult.Token,
                    LanguageKey = LanguageResources.AppResources.Culture.ToString()
                };
                PermissionHelper.SaveUser();

                if (await App.MainRoot.GetMyAccount())
                {
                    MessagingCenter.Send(this, "RefreshMenu");
                    await App.GetMainPage().NavigateFromMenu((int)MenuPageType.Main);
                }
            }
        }
    }
}
