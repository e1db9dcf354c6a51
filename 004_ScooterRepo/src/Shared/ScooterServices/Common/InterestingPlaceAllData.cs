/*
 * Full serialized record of one place: id, name and long description, a main image and further
 * images as Base64 strings, telephone and address, average and user popularity, free parking
 * minutes, four optional bounds and its coordinates. Every member is a data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
    [DataContract]
    public class InterestingPlaceAllData
    {
        [DataMember]
        public int Id { set; get; }

        [DataMember]
        public string Name { set; get; }

        [DataMember]
        public string LongDescription { set; get; }

        [DataMember]
        public string MainImageBase64 { set; get; }

        [DataMember]
        public List<string> OtherImagesBase64 { get; set; }

        [DataMember]
        public string Telephonenumber { set; get; }

        [DataMember]
        public string Adress { set; get; }

        [DataMember]
        public int AveragePopularity { set; get; }

        [DataMember]
        public int UserPopularity { set; get; }

        [DataMember]
        public int FreeParkingMinutes { set; get; }

        /// <summary>
        /// North, East, Sout and West are nullable, so any bound may be absent, while the
        /// non-nullable Lat and Lon always carry a value.
        /// </summary>
        [DataMember]
        public decimal? North { set; get; }

        [DataMember]
        public decimal? East { set; get; }

        [DataMember]
        public decimal? Sout { set; get; }

        [DataMember]
        public decimal? West { set; get; }

        [DataMember]
        public decimal Lat { set; get; }

        [DataMember]
        public decimal Lon { set; get; }

    }
}
