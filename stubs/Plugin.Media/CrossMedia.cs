// Stand-in for Xam.Plugin.Media's CrossMedia: the phone's gallery and camera hand over the file the
// user gives the device (`file PATH`; an empty answer cancels).
using System.IO;
using System.Threading.Tasks;
using PhoneDevice;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Full,
        Small
    }

    public enum VideoQuality
    {
        Low,
        Medium,
        High
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
    }

    public class StoreCameraMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
    }

    public class StoreVideoOptions : StoreCameraMediaOptions
    {
        public VideoQuality Quality { get; set; } = VideoQuality.High;
        public long DesiredSize { get; set; }
    }

    public sealed class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream() => File.OpenRead(Path);
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        bool IsPickPhotoSupported { get; }
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
        Task<MediaFile> PickVideoAsync();
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> TakeVideoAsync(StoreVideoOptions options);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();
    }

    public class MediaImplementation : IMedia
    {
        public Task<bool> Initialize() => Task.FromResult(true);

        public bool IsPickPhotoSupported => true;

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => AskFile();

        public Task<MediaFile> PickVideoAsync() => AskFile();

        /// <summary>
        /// Every pick and capture here asks the device for a file path and ignores the options,
        /// unlike the plugin, which opens the gallery or camera and applies settings such as
        /// PhotoSize.
        /// </summary>
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => AskFile();

        public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options) => AskFile();

        static async Task<MediaFile> AskFile()
        {
            var path = (await DeviceIO.Ask("file"))?.Trim();
            return string.IsNullOrEmpty(path) ? null : new MediaFile(System.IO.Path.GetFullPath(path));
        }
    }
}
