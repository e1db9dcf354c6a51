/*
 * Request and response contracts for an admin search that takes a Pesel string and returns a list
 * of UserDto records with error details, where the single-user lookup returns flat fields.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;
using System.Collections.Generic;

namespace Scooter.Repo.ScooterServices.AdminGetUsersInfo
{
  [DataContract]
  public class AdminGetUsersInfoRequest
  {
    [DataMember]
    public string Pesel { get; set; }
    [DataMember]
    public IdentityToken IdentityToken { get; set; }
  }
  [DataContract]
  public class AdminGetUsersInfoResponse
  {
    [DataMember]
    public ErrorInfo ErrorInfo { get; set; }
    [DataMember]
    public List<UserDto> Users {get; set;}

  }
}
