using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LorraLia.Hi.MobileApp;
using Microsoft.AspNetCore.Builder;
using PhoneHost;
using Xunit;

/// <summary>The Hi stand-in started in-process on a free port, and 002 started on the phone stand-in through its Phone program's registration.</summary>
public sealed class HiSession : IDisposable
{
    public readonly WebApplication Service = HiService.Api.Start("http://127.0.0.1:0");
    public readonly string DataFolder = Directory.CreateTempSubdirectory("hi-phone-").FullName;
    public Phone Phone;

    public HiSession()
    {
        var url = Service.Urls.First();
        Environment.SetEnvironmentVariable("HI_SERVICE_URL", url + "/");
        Environment.SetEnvironmentVariable("HI_CHAT_URL", url);
        Start();
    }

    /// <summary>Starts the app (again, after Stop), keeping the data folder.</summary>
    public void Start()
    {
        // A new start is a new process: the app's statics begin empty.
        App.MainRoot = null;
        HiPhone.Program.RegisterPlatformServices(DataFolder);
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

    public void Login(string email, string password)
    {
        Run("menu");
        Run("tap Login");
        Run("type Email lub numer telefonu " + email);
        Run("type Hasło " + password);
        RunUntil("tap Zaloguj", "(OffersListPage)");
    }

    public void Dispose()
    {
        Phone.Dispose();
        Service.StopAsync().GetAwaiter().GetResult();
        ((IDisposable)Service).Dispose();
    }
}
