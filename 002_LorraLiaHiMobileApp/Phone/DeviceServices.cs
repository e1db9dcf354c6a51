using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Services;
using PhoneDevice;
using SkiaSharp;

namespace HiPhone
{
    /// <summary>
    /// Touches anywhere on the screen; TapScreen raises them.
    /// </summary>
    public class GlobalTouch : IGlobalTouch
    {
        event EventHandler Touched;

        public void Subscribe(EventHandler handler) => Touched += handler;

        public void Unsubscribe(EventHandler handler) => Touched -= handler;

        public void TapScreen() => Touched?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Shows a notification on the device at its time; Cancel drops one not shown yet.
    /// </summary>
    public class LocalNotificationService : ILocalNotificationService
    {
        readonly HashSet<int> _cancelled = new HashSet<int>();

        public async void LocalNotification(string title, string body, int id, DateTime notifyTime)
        {
            lock (_cancelled) _cancelled.Remove(id);
            var delay = notifyTime - DateTime.Now;
            if (delay > TimeSpan.Zero)
                await Task.Delay(delay);
            lock (_cancelled)
                if (_cancelled.Contains(id))
                    return;
            DeviceIO.Show($"notification {id}: {title}: {body}");
        }

        public void Cancel(int id)
        {
            lock (_cancelled) _cancelled.Add(id);
        }
    }

    /// <summary>
    /// Scales an image down to fit width x height, keeping its proportions and its PNG or JPEG
    /// format.
    /// </summary>
    public class MediaService : IMediaService
    {
        public byte[] ResizeImage(byte[] imageData, float width, float height)
        {
            using var codec = SKCodec.Create(new MemoryStream(imageData));
            using var original = SKBitmap.Decode(imageData);
            var scale = Math.Min(1f, Math.Min(width / original.Width, height / original.Height));
            var size = new SKImageInfo(Math.Max(1, (int)(original.Width * scale)), Math.Max(1, (int)(original.Height * scale)));
            using var resized = original.Resize(size, new SKSamplingOptions(SKCubicResampler.Mitchell));
            var format = codec.EncodedFormat == SKEncodedImageFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg;
            using var data = resized.Encode(format, 90);
            return data.ToArray();
        }
    }

    /// <summary>
    /// The address book, read from a text file (PHONE_CONTACTS, or the file the user gives): one
    /// contact a line, "Name;number[;number...]", a number optionally led by its country prefix,
    /// e.g. "Anna Nowak;+48 600100200".
    /// </summary>
    public class UserContactsService : IUserContactsService
    {
        public async Task<IEnumerable<PhoneContact>> GetAllContacts()
        {
            var path = Environment.GetEnvironmentVariable("PHONE_CONTACTS") ?? await DeviceIO.Ask("file");
            var contacts = new List<PhoneContact>();
            foreach (var line in File.ReadAllLines(path).Where(l => !string.IsNullOrWhiteSpace(l)))
            {
                var parts = line.Split(';');
                foreach (var number in parts.Skip(1).Select(n => n.Trim()).Where(n => n.Length > 0))
                {
                    var prefix = number.StartsWith("+") && number.Contains(' ') ? number.Substring(0, number.IndexOf(' ')) : "";
                    contacts.Add(new PhoneContact
                    {
                        DisplayName = parts[0].Trim(),
                        PhoneNumber = new PhoneNumber { CountryPrefix = prefix, Number = number.Substring(prefix.Length).Trim() }
                    });
                }
            }
            return contacts;
        }
    }

    /// <summary>
    /// The text screen has no on-screen keyboard, so it takes no height.
    /// </summary>
    public class CommonService : ICommonService
    {
        public double KeyboardHeight => 0;
    }
}
