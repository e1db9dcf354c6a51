// Stand-in for the phone's hardware and system apps: what the device shows outside the app
// (opened links, shares, text messages, notifications) and what its user gives it (a scanned
// code, a picked file). A request waits until the user answers it on the text screen with a
// command named as its kind, e.g. `scan TEXT` or `file PATH`.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PhoneDevice
{
    public static class DeviceIO
    {
        static readonly List<string> shown = new List<string>();
        static readonly List<KeyValuePair<string, TaskCompletionSource<string>>> pending = new List<KeyValuePair<string, TaskCompletionSource<string>>>();

        /// <summary>The device's position as "lat,lon" from PHONE_POSITION; null when it has none.</summary>
        public static string Position = Environment.GetEnvironmentVariable("PHONE_POSITION");

        public static void Show(string line)
        {
            lock (shown) shown.Add(line);
        }

        /// <summary>Returns and forgets what the device showed since the last call.</summary>
        public static List<string> TakeShown()
        {
            lock (shown)
            {
                var lines = shown.ToList();
                shown.Clear();
                return lines;
            }
        }

        public static Task<string> Ask(string kind)
        {
            var request = new TaskCompletionSource<string>();
            lock (pending) pending.Add(new KeyValuePair<string, TaskCompletionSource<string>>(kind, request));
            return request.Task;
        }

        public static IEnumerable<string> Waiting
        {
            get { lock (pending) return pending.Select(p => p.Key).ToList(); }
        }

        /// <summary>Answers the oldest request of this kind; false when none waits.</summary>
        public static bool Answer(string kind, string value)
        {
            TaskCompletionSource<string> request;
            lock (pending)
            {
                var index = pending.FindIndex(p => p.Key == kind);
                if (index < 0) return false;
                request = pending[index].Value;
                pending.RemoveAt(index);
            }
            request.SetResult(value);
            return true;
        }

        /// <summary>Forgets everything, for a new start of the device.</summary>
        public static void Reset()
        {
            lock (shown) shown.Clear();
            lock (pending) pending.Clear();
            Position = Environment.GetEnvironmentVariable("PHONE_POSITION");
        }
    }
}
