using System;
using System.IO;
using LorraLia.Hi.MobileApp;
using LorraLia.Hi.MobileApp.Interfaces;
using LorraLia.Hi.MobileApp.Services;
using Xamarin.Forms;

namespace HiPhone
{
    /// <summary>
    /// What the platform project does on a phone: registers the app's platform services, then
    /// hands the app to the phone.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            RegisterPlatformServices();
            PhoneHost.Phone.RunConsole(() => new App());
        }

        /// <summary>
        /// Registers 002's platform services. App files live under dataFolder, or PHONE_DATA, or a
        /// folder in the temp directory.
        /// </summary>
        public static void RegisterPlatformServices(string dataFolder = null)
        {
            dataFolder = dataFolder
                ?? Environment.GetEnvironmentVariable("PHONE_DATA")
                ?? Path.Combine(Path.GetTempPath(), "LorraLia.Hi.MobileApp");
            Directory.CreateDirectory(dataFolder);

            DependencyService.RegisterSingleton<IInternalStorage>(new InternalStorage(dataFolder));
            DependencyService.RegisterSingleton<ILogin>(new Login(dataFolder));
            DependencyService.RegisterSingleton<IGlobalTouch>(new GlobalTouch());
            DependencyService.RegisterSingleton<ILocalNotificationService>(new LocalNotificationService());
            DependencyService.RegisterSingleton<IMediaService>(new MediaService());
            DependencyService.RegisterSingleton<IUserContactsService>(new UserContactsService());
            DependencyService.RegisterSingleton<ICommonService>(new CommonService());
        }
    }
}
