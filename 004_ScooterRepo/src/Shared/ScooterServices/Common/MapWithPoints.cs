/*
 * Named map with an id and a list of GpsPoints.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
    [DataContract]
    public class MapWithPoints
    {
        /// <summary>
        /// Sets nothing, so GpsPoints stays null until assigned.
        /// </summary>
        public MapWithPoints()
        {            
        }


        [DataMember]
        public string Name {get;set;}

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public List<GpsPoints> GpsPoints { get; set; }
    }
}
