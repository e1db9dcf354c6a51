/*
 * Checks the SOAP endpoint of the in-process scooter service with the app's generated client: a
 * test login, then the list of free vehicles in the order returned. The test starts its own
 * service rather than a ScooterSession because no phone is needed. It stops and disposes the
 * service in finally, even when an assertion fails.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using LorraLia.Carsharing.Mobile.Portable.ScooterService;
using Xunit;

namespace Carsharing.Tests
{
    public class SoapClientTests
    {
        [Fact]
        public async Task SignsInAndListsTheFreeVehiclesOverSoap()
        {
            var service = ScooterService.Program.Start("http://127.0.0.1:0");
            try
            {
                IScooterService soap = new ScooterServiceClient(new BasicHttpBinding(), new EndpointAddress(service.Urls.First() + "/ScooterService/soap"));
                var passMd5 = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes("Scooter1")));
                var token = new IdentityToken { Email = "jan.kowalski@example.com", PassMd5 = passMd5, SecretHash = "YOUR_API_KEY" };

                // FromAsync wraps the client's Begin/End pair into an awaitable task.
                var login = await Task.Factory.FromAsync(soap.BeginTestLogin, soap.EndTestLogin, token, null);
                Assert.True(login.IsSuccess, login.ErrorDescription);

                var request = new GetAllFreeDevicesRequest(new Scooter.Repo.ScooterServices.GetAllFreeDevicesRequest { SecretHash = "YOUR_API_KEY", UserEmail = token.Email });
                var free = await Task.Factory.FromAsync(soap.BeginGetAllFreeDevices, soap.EndGetAllFreeDevices, request, null);
                Assert.False(free.data.IsError, free.data.ErrorMessage);
                // Order matters here, because Assert.Equal compares the two sequences item by
                // item.
                Assert.Equal(new[] { "S001", "S008", "R009", "P101", "P301" }, free.data.Devices.Select(d => d.DeviceNumber));
            }
            finally
            {
                await service.StopAsync();
                await service.DisposeAsync();
            }
        }
    }
}
