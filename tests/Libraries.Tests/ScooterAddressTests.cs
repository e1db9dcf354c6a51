/*
 * Checks that Consts.SetUrl rewrites every public static RestApi field against one base. All
 * addresses must start with the base and be distinct, GetUser is the base plus its name, and the
 * key becomes SecretHash.
 */
using System.Linq;
using System.Reflection;
using Scooter.Repo.Shared.Tools;
using Xunit;

public class ScooterAddressTests
{
    [Fact]
    public void SetUrlJoinsEveryOperationToTheBase()
    {
        Consts.SetUrl("http://127.0.0.1:1/ScooterService/", "key");

        var addresses = typeof(Consts).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.Name.StartsWith("RestApi"))
            .Select(f => (string)f.GetValue(null)).ToList();

        Assert.All(addresses, a => Assert.StartsWith("http://127.0.0.1:1/ScooterService/", a));
        Assert.Equal(addresses.Count, addresses.Distinct().Count());
        Assert.Equal("http://127.0.0.1:1/ScooterService/GetUser", Consts.RestApiGetUser);
        Assert.Equal("key", Consts.SecretHash);
    }
}
