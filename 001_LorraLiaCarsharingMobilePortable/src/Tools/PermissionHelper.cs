using LorraLia.Carsharing.Mobile.Portable.Interfaces;
using LorraLia.Carsharing.Mobile.Portable.Model;
using Newtonsoft.Json;
using Scooter.Repo.Shared.Tools;
using Xamarin.Forms;

namespace LorraLia.Carsharing.Mobile.Portable.Tools
{
    /// <summary>
    /// Keeps the saved login and the user's culture in internal storage as JSON files. If no
    /// storage service is registered, writes do nothing and reads return null.
    /// </summary>
    public class PermissionHelper
    {
        public static void SaveLogin(PermissionLoginToStore plts)
        {
            DependencyService.Get<IInternalStorage>()?.WriteFile(Consts.PermissionLoginFileName, JsonConvert.SerializeObject(plts));
        }

        /// <summary>
        /// An empty file counts as no saved login.
        /// </summary>
        public static void CleanSavedLogin()
        {
            DependencyService.Get<IInternalStorage>()?.WriteFile(Consts.PermissionLoginFileName, string.Empty);
        }

        public static PermissionLoginToStore GetLogin()
        {
            var data = DependencyService.Get<IInternalStorage>()?.ReadFile(Consts.PermissionLoginFileName);
            return string.IsNullOrWhiteSpace(data) ? null : JsonConvert.DeserializeObject<PermissionLoginToStore>(data);
        }

        public static void SaveUserCulture(string culture)
        {
            DependencyService.Get<IInternalStorage>()?.WriteFile(Consts.UserCultureFileName, JsonConvert.SerializeObject(culture));
        }

        public static string GetUserCulture()
        {
            var data = DependencyService.Get<IInternalStorage>()?.ReadFile(Consts.UserCultureFileName);
            return string.IsNullOrWhiteSpace(data) ? null : JsonConvert.DeserializeObject<string>(data);
        }
    }
}
