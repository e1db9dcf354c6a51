/*
 * Geographic position with nullable decimal latitude and longitude and an optional timestamp, any
 * of which may be null.
 */
using System;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Common
{
  [DataContract]
  public class PositionDto
  {
    [DataMember]
    public decimal? Lat { get; set; }
    [DataMember]
    public decimal? Lon { get; set; }
    [DataMember]
    public DateTime? LastStamp { get; set; }
  }
}
