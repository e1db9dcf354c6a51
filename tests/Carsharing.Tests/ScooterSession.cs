using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LorraLia.Carsharing.Mobile.Portable;
using Microsoft.AspNetCore.Builder;
using PhoneHost;
using Xunit;

namespace Carsharing.Tests
{
    /// <summary>The scooter stand-in started in-process on a free port, and 001 started on the phone stand-in through its Phone program's registration.</summary>
    public sealed class ScooterSession : IDisposable
    {
        public readonly WebApplication Service = ScooterService.Program.Start("http://127.0.0.1:0");
        public readonly string DataFolder = Directory.CreateTempSubdirectory("carsharing-phone-").FullName;
        public Phone Phone;

        public ScooterSession()
        {
            Environment.SetEnvironmentVariable("SCOOTER_SERVICE_URL", Service.Urls.First() + "/ScooterService/");
            Start();
        }

        /// <summary>Starts the app (again, after Stop), keeping the data folder.</summary>
        public void Start()
        {
            // A new start is a new process: the app's statics begin empty.
            App.IdentityToken = null;
            App.MyAccount = null;
            Scooter.Repo.Shared.Tools.Consts.LastKnowPosition = null;
            CarsharingPhone.Program.RegisterPlatformServices(DataFolder);
            Phone = Phone.Start(() => new App());
        }

        public void Stop() => Phone.Dispose();

        /// <summary>Stops the service while the app runs, off the phone's UI loop, as when it can't be reached.</summary>
        public void StopService() => Task.Run(() => Service.StopAsync()).GetAwaiter().GetResult();

        public string Run(string command) => Phone.Run(command);

        /// <summary>Runs the command, then waits until the screen shows the text.</summary>
        public string RunUntil(string command, string text)
        {
            Run(command);
            Assert.True(Phone.WaitUntil(() => Phone.Screen().Contains(text)), Phone.Screen());
            return Phone.Screen();
        }

        public void Dispose()
        {
            Phone.Dispose();
            Service.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)Service).Dispose();
        }
    }
}
