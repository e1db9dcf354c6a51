/*
 * Request and response contracts for an admin call that lists devices. The request carries only
 * the caller's identity token, and the response returns error details plus a list of device items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared.ScooterServices.Common;

namespace Scooter.Repo.ScooterServices.AdminGetDevices
{
  [DataContract]
  public class AdminGetDevicesRequest
  {
    [DataMember]
    public IdentityToken IdentityToken { get; set; }
  }
  [DataContract]
  public class AdminGetDevicesResponse
  {
    [DataMember]
    public ErrorInfo ErrorInfo { get; set; }
    [DataMember]
    public List<DeviceListItemInfoDto> Devices { get; set; }
  }
}
