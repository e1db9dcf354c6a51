/*
 * Persists login data, the user identity and the chosen culture as JSON text in files of the
 * platform's internal storage, found through the Xamarin.Forms DependencyService, and reads them
 * back. Each save serializes with Newtonsoft.Json and overwrites its file. Clearing writes an
 * empty string, which the readers treat as nothing stored and turn into null. When no storage
 * implementation is registered, writes do nothing and reads return null. Password encryption is
 * handed to a registered ILogin service, and a helper strips tag-like markup from text.
 */
using LorraLia.Hi.MobileApp.HiDataBase;
using LorraLia.Hi.MobileApp.Interfaces;
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.WebService;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Security.Cryptography;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Utils
{
    public class PermissionHelper
    {
        /// <summary>
        /// Empties only the login file; the user identity file stays, unlike in LogoutClean.
        /// </summary>
        public static void CleanSavedLogin()
        {
            var storage = DependencyService.Get<IInternalStorage>();
            storage?.WriteFile(Consts.PermissionLoginFileName, string.Empty);
        }
        public static void LogoutClean()
        {
            var storage = DependencyService.Get<IInternalStorage>();
            storage?.WriteFile(Consts.PermissionLoginFileName, string.Empty);
            storage?.WriteFile(Consts.UserIdentityFileName, string.Empty);
        }
        public static void SaveLogin(PermissionLoginToStoreModel plts)
        {
            
            string jsonToSave = JsonConvert.SerializeObject(plts);
            var storage = DependencyService.Get<IInternalStorage>();
            storage?.WriteFile(Consts.PermissionLoginFileName, jsonToSave);
        }

        public static void SaveUser()
        {
            // Takes a snapshot of the current user; with no current user it stores id 0 and an
            // empty token rather than clearing the file.
            SaveUser(new UserIdentityToStore() { UserId = App.MainRoot.CurrentUser?.UserId ?? 0, UserToken = App.MainRoot.CurrentUser?.UserToken ?? string.Empty });

        }

        public static void SaveUser(UserIdentityToStore uits)
        {
            string jsonToSave = JsonConvert.SerializeObject(uits);
            var storage = DependencyService.Get<IInternalStorage>();
            storage?.WriteFile(Consts.UserIdentityFileName, jsonToSave);
        }

        public static PermissionLoginToStoreModel GetLogin()
        {
            var storage = DependencyService.Get<IInternalStorage>();
            var data = storage?.ReadFile(Consts.PermissionLoginFileName);
            if (!string.IsNullOrWhiteSpace(data))
            {
                var result = JsonConvert.DeserializeObject<PermissionLoginToStoreModel>(data);
                return result;
            }
            return null;
        }

        public static UserIdentityToStore GetUser()
        {
            var storage = DependencyService.Get<IInternalStorage>();
            var data = storage?.ReadFile(Consts.UserIdentityFileName);
            if (!string.IsNullOrWhiteSpace(data))
            {
                return JsonConvert.DeserializeObject<UserIdentityToStore>(data);
            }
            return null;
        }

        public static void SaveUserCulture(string culture)
        {
            // The culture is stored as a JSON string literal, with quotes, so GetUserCulture
            // deserializes it instead of returning the raw file text.
            string jsonToSave = JsonConvert.SerializeObject(culture);
            var storage = DependencyService.Get<IInternalStorage>();
            storage?.WriteFile(Consts.UserCultureFileName, jsonToSave);
        }

        public static string GetUserCulture()
        {
            var storage = DependencyService.Get<IInternalStorage>();
            var data = storage?.ReadFile(Consts.UserCultureFileName);
            if (!string.IsNullOrWhiteSpace(data))
            {
                return JsonConvert.DeserializeObject<string>(data);
            }
            return null;
        }

        public static string CryptPassword(string toCrypt)
        {
            // Without a registered ILogin service, both password methods return an empty string
            // instead of throwing.
            var storage = DependencyService.Get<ILogin>();
            if (storage != null)
                return storage.Crypt(toCrypt);
            return string.Empty;
        }

        public static string DecryptPassword(string toDecrypt)
        {
            var storage = DependencyService.Get<ILogin>();
            if (storage != null)
                return storage.Decrypt(toDecrypt);
            return string.Empty;
        }

        public static string Strip(string text)
        {
            // Lazily matches from each '<' to the nearest following '>', across newlines, so
            // "a<b>c</b>" becomes "ac"; a '<' with no later '>' is kept.
            return System.Text.RegularExpressions.Regex.Replace(text, "<(.|\n)*?>", string.Empty);
        }
    }
}
