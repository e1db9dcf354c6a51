/*
 * Pairs an integer key with a full and a short gender label.
 */
namespace LorraLia.Hi.MobileApp.Models
{
    public class Gender
    {
        public int Key { get; set; }
        public string GenderFull { get; set; }
        public string GenderChar { get; set; }
    }
}
