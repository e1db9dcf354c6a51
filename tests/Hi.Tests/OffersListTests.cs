/*
 * Checks that a freshly started app lists the seeded offers on the offers page. Tests run one at a
 * time because each session sets process-wide environment variables and resets the app's static
 * root.
 */
using System;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OffersListTests
{
    [Fact]
    public void StartShowsTheServiceOffers()
    {
        using var session = new HiSession();
        var phone = session.Phone;

        // The seed's published offers, in the order of their start.
        Assert.True(phone.WaitUntil(() => phone.Screen().Contains("Impreza na dachu")), phone.Screen());
        var screen = phone.Screen();
        Assert.Contains("(OffersListPage)", screen);
        // Offer rows are the screen lines that start with a dash, and their order is checked
        // against the seed's order.
        var rows = screen.Split('\n').Where(l => l.StartsWith("- ")).ToList();
        Assert.Equal(3, rows.Count);
        Assert.Contains("Wieczór gier planszowych", rows[0]);
        Assert.Contains("Kolacja włoska", rows[1]);
        Assert.Contains("Impreza na dachu", rows[2]);
    }
}
