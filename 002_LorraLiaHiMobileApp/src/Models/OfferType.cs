/*
 * Id and name pair for one offer type.
 */
namespace LorraLia.Hi.MobileApp.Models
{
    public class OfferType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
