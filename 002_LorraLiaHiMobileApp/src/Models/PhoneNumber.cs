/*
 * Phone number split into a country prefix and the number.
 */
namespace LorraLia.Hi.MobileApp.Models
{
    public class PhoneNumber
    {
        public string CountryPrefix { get; set; }
        public string Number { get; set; }

        /// <summary>
        /// Joins prefix and number with one space, e.g. "+48" and "500" give "+48 500".
        /// </summary>
        public override string ToString()
        {
            return CountryPrefix + " " + Number;
        }
    }
}
