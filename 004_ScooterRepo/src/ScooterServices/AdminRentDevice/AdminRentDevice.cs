/*
 * Request and response contracts for an admin call that rents a device to a user with a chosen
 * package and tour. The response carries only error details.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;


namespace Scooter.Repo.ScooterServices.AdminRentDevice
{
  [DataContract]
  public class AdminRentDeviceResponse
  {
    /// <summary>
    /// ErrorInfo is created in the constructor, so a response built in code never has a null
    /// ErrorInfo, and its Stamp is the construction time.
    /// </summary>
    public AdminRentDeviceResponse()
    {
      ErrorInfo = new ErrorInfo();
    }

    [DataMember]
    public ErrorInfo ErrorInfo { get; set; }
  }

  [DataContract]
  public class AdminRentDeviceRequest
  {
    [DataMember]
    public int DeviceId { get; set; }

    [DataMember]
    public int UserId { get; set; }

    [DataMember]
    public int PackageId { get; set; }

    [DataMember]
    public int TourId { get; set; }

    [DataMember]
    public IdentityToken IdentityToken { get; set; }
  }
}
