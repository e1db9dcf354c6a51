/*
 * Card list row holding the number, expiry, CVV and verification state, all as plain strings.
 */
namespace LorraLia.Hi.MobileApp.Models.ListViewItems
{
    public class Card
    {
        public string CardNumber { get; set; }

        public string ValidToDate { get; set; }

        public string CVV { get; set; }

        public string IsVerified { get; set; }
    }
}
