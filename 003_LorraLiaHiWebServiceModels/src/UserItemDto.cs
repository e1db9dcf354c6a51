/*
 * Fuller user entry for JSON exchange, adding sex, city and a lon/lat coordinate pair to the basic
 * identity and rating fields. All properties are nullable and keep explicit camelCase JSON names,
 * so missing keys deserialize as null. The optional-argument constructor copies each value
 * unchanged and performs no validation.
 */
using Newtonsoft.Json;
using System;

namespace LorraLia.Hi.WebService.Models
{
    public class UserItemDto
    {
        public UserItemDto()
        {
        }

        /// <summary>
        /// Note that lon comes before lat in the parameter list; both are double?, so swapping them
        /// positionally compiles silently, and named arguments avoid this.
        /// </summary>
        public UserItemDto(long? id = default, string nick = default, string firstName = default,
            string lastName = default, string sex = default, string city = default, double? lon = default,
            double? lat = default, int? positiveRate = default, int? negativeRate = default,
            DateTime? birthDate = default)
        {
            Id = id;
            Nick = nick;
            FirstName = firstName;
            LastName = lastName;
            Sex = sex;
            City = city;
            Lon = lon;
            Lat = lat;
            PositiveRate = positiveRate;
            NegativeRate = negativeRate;
            BirthDate = birthDate;
        }

        [JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        [JsonProperty(PropertyName = "nick")]
        public string Nick { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "sex")]
        public string Sex { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>
        /// Lon and Lat are independent nullables, so an item may carry one coordinate without the
        /// other, and no range check limits longitude to ±180 or latitude to ±90.
        /// </summary>
        [JsonProperty(PropertyName = "lon")]
        public double? Lon { get; set; }

        [JsonProperty(PropertyName = "lat")]
        public double? Lat { get; set; }

        [JsonProperty(PropertyName = "positiveRate")]
        public int? PositiveRate { get; set; }

        [JsonProperty(PropertyName = "negativeRate")]
        public int? NegativeRate { get; set; }

        /// <summary>
        /// BirthDate is a DateTime? with no age derived here; callers compute anything else from
        /// it.
        /// </summary>
        [JsonProperty(PropertyName = "birthDate")]
        public DateTime? BirthDate { get; set; }
    }
}
