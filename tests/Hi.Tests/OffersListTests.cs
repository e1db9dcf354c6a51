using System;
using System.IO;
using System.Linq;
using LorraLia.Hi.MobileApp;
using PhoneHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OffersListTests
{
    [Fact]
    public void StartShowsTheServiceOffers()
    {
        var service = HiService.Api.Start("http://127.0.0.1:0");
        try
        {
            var url = service.Urls.First();
            Environment.SetEnvironmentVariable("HI_SERVICE_URL", url + "/");
            Environment.SetEnvironmentVariable("HI_CHAT_URL", url);
            HiPhone.Program.RegisterPlatformServices(Directory.CreateTempSubdirectory("hi-phone-").FullName);

            using var phone = Phone.Start(() => new App());

            // The seed's published offers, in the order of their start.
            Assert.True(phone.WaitUntil(() => phone.Screen().Contains("Impreza na dachu")), phone.Screen());
            var screen = phone.Screen();
            Assert.Contains("(OffersListPage)", screen);
            var rows = screen.Split('\n').Where(l => l.StartsWith("- ")).ToList();
            Assert.Equal(3, rows.Count);
            Assert.Contains("Wieczór gier planszowych", rows[0]);
            Assert.Contains("Kolacja włoska", rows[1]);
            Assert.Contains("Impreza na dachu", rows[2]);
        }
        finally
        {
            service.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)service).Dispose();
        }
    }
}
