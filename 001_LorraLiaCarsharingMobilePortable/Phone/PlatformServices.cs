using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using LorraLia.Carsharing.Mobile.Portable.Interfaces;
using LorraLia.Carsharing.Mobile.Portable.Models;
using PhoneDevice;

namespace CarsharingPhone
{
    /// <summary>
    /// The app's private text files, by name in the data folder.
    /// </summary>
    public class InternalStorage : IInternalStorage
    {
        readonly string _root;

        public InternalStorage(string root)
        {
            _root = root;
        }

        public void WriteFile(string fileName, string stringToWrite) => File.WriteAllText(Path.Combine(_root, fileName), stringToWrite);

        public string ReadFile(string fileName)
        {
            var path = Path.Combine(_root, fileName);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }
    }

    /// <summary>
    /// The password hash the scooter service checks: lowercase hex MD5 of the UTF-8 text.
    /// </summary>
    public class Login : ILogin
    {
        public string GetMd5(string passord) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(passord))).ToLowerInvariant();
    }

    /// <summary>
    /// The app's language: the culture of the process and of its threads.
    /// </summary>
    public class Localize : ILocalize
    {
        public CultureInfo GetCurrentCultureInfo() => CultureInfo.CurrentUICulture;

        public void SetLocale(CultureInfo ci)
        {
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = ci;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = ci;
        }
    }

    /// <summary>
    /// The phone's gallery: the picture is the file the user names (`file PATH` on the text
    /// screen). It comes through YourEvent with an ImageTaskContainer as the sender.
    /// </summary>
    public class PicturePicker : IPicturePicker
    {
        public event EventHandler YourEvent;

        public void ResetEventHendlersList() => YourEvent = null;

        public async Task GetImageStreamAsync()
        {
            var path = (await DeviceIO.Ask("file"))?.Trim();
            if (string.IsNullOrEmpty(path))
                return;
            if (!File.Exists(path))
            {
                DeviceIO.Show("gallery: no file " + path);
                return;
            }
            YourEvent?.Invoke(new ImageTaskContainer { Stream = new MemoryStream(File.ReadAllBytes(path)), FilePath = path }, EventArgs.Empty);
        }
    }
}
