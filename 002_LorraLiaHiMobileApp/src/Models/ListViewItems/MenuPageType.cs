/*
 * Pages a menu item can point to. Empty is first, so it has the value 0 and is what an unset
 * MenuPageType holds.
 */
namespace LorraLia.Hi.MobileApp.Models.ListViewItems
{
	public enum MenuPageType
	{
        Empty,
        Main,
        Login,
        Chat,
		About,
		MyOffers,
        EditOffer,
        MyAccount,
        MyTickets,
        UseTicket,
        Favorites,
        Map,
        Notification,
        Recommendation,
        SetRecommender,
        Recommended,
        Settings,
		UserBalance,
		Contact
	}
}
