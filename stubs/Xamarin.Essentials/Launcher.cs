// Stand-in for Xamarin.Essentials' Launcher, Browser, Share and Sms: the system app they open shows on
// the phone's screen (PhoneDevice.DeviceIO.Show).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PhoneDevice;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            // Here the address is only shown on the phone's screen, and the task is already
            // complete. The library hands the address to the system, which opens it in another
            // app.
            DeviceIO.Show("opened: " + uri);
            return Task.CompletedTask;
        }
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri)
        {
            DeviceIO.Show("opened: " + uri);
            return Task.CompletedTask;
        }
    }

    public abstract class ShareRequestBase
    {
        public string Title { get; set; }
    }

    public class ShareTextRequest : ShareRequestBase
    {
        public string Text { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            DeviceIO.Show($"share ({request.Title}): {request.Text}");
            return Task.CompletedTask;
        }
    }

    public class SmsMessage
    {
        public SmsMessage(string body, string recipient)
        {
            Body = body;
            Recipients = new List<string> { recipient };
        }

        public string Body { get; set; }
        public List<string> Recipients { get; set; }
    }

    public static class Sms
    {
        public static Task ComposeAsync(SmsMessage message)
        {
            DeviceIO.Show($"sms to {string.Join(", ", message.Recipients)}: {message.Body}");
            return Task.CompletedTask;
        }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException()
        {
        }
    }
}
