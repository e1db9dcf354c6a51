using System;
using System.IO;
using LorraLia.Carsharing.Mobile.Portable;
using LorraLia.Carsharing.Mobile.Portable.Interfaces;
using Xamarin.Forms;

namespace CarsharingPhone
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
        /// Registers 001's platform services. App files live under dataFolder, or PHONE_DATA, or a
        /// folder in the temp directory.
        /// </summary>
        public static void RegisterPlatformServices(string dataFolder = null)
        {
            dataFolder = dataFolder
                ?? Environment.GetEnvironmentVariable("PHONE_DATA")
                ?? Path.Combine(Path.GetTempPath(), "LorraLia.Carsharing.Mobile");
            Directory.CreateDirectory(dataFolder);

            DependencyService.RegisterSingleton<IInternalStorage>(new InternalStorage(dataFolder));
            DependencyService.RegisterSingleton<ILogin>(new Login());
            DependencyService.RegisterSingleton<ILocalize>(new Localize());
            DependencyService.RegisterSingleton<IPicturePicker>(new PicturePicker());
        }
    }
}
