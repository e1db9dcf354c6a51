/*
 * Request and response contracts for an admin call that returns the rental options for one user
 * and one device: a per-minute price, package and tour lists, and error details.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.ScooterServices.AdminGetRentalSummary
{
  [DataContract]
  public class AdminGetRentalSummaryRequest
  {
    [DataMember]
    public IdentityToken IdentityToken { get; set; }
    /// <summary>
    /// UserId and DeviceId are plain ints, so a request that omits either one arrives with 0
    /// instead of null.
    /// </summary>
    [DataMember]
    public int UserId { get; set; }
    [DataMember]
    public int DeviceId { get; set; }
  }
  [DataContract]
  public class AdminGetRentalSummaryResponse
  {
    [DataMember]
    public ErrorInfo ErrorInfo { get; set; }
    [DataMember]
    public decimal PricePerMinute { get; set; }
    [DataMember]
    public List<PackageDto> PackageList { get; set; }
    [DataMember]
    public List<TourDto> TourList { get; set;}
  }
}
