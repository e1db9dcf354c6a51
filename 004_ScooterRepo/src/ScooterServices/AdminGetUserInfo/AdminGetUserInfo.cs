/*
 * Request and response contracts for an admin lookup of a single user by a Pesel string. The
 * response carries the user's id, name, phone number, document number, two category flags, a list
 * of image strings and error details.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.ScooterServices.AdminGetUserInfo
{
  [DataContract]
  public class AdminGetUserInfoRequest
  {
    [DataMember]
    public string Pesel { get; set; }
    [DataMember]
    public IdentityToken IdentityToken { get; set; }
  }
  [DataContract]
  public class AdminGetUserInfoResponse
  {
    [DataMember]
    public ErrorInfo ErrorInfo { get; set; }
    [DataMember]
    public int UserId { get; set; }
    [DataMember]
    public string Name { get; set; }
    [DataMember]
    public string LastName { get; set; }
    [DataMember]
    public string TelephoneNumber { get; set; }
    [DataMember]
    public string DocumentNumber { get; set; }
    [DataMember]
    public bool CategoryA { get; set; }
    [DataMember]
    public bool CategoryB { get; set; }
    /// <summary>
    /// The strings in Images have no format fixed by this type, and the list stays null if the
    /// sender does not set it.
    /// </summary>
    [DataMember]
    public List<string> Images { get; set; }
  }
}
