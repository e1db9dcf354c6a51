/*
 * Request and response contracts for an admin call that saves a user's profile fields, category
 * flags and image strings. The response returns a user id together with error details.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.ScooterServices.AdminSaveUserInfo
{
  [DataContract]
  public class AdminSaveUserInfoRequest
  {
    [DataMember]
    public IdentityToken IdentityToken { get; set; }
    [DataMember]
    public int UserId { get; set; }
    [DataMember]
    public string TelephoneNumber { get; set; }
    [DataMember]
    public string Name { get; set; }
    [DataMember]
    public string LastName { get; set; }
    [DataMember]
    public string Pesel { get; set; }
    [DataMember]
    public string DocumentNumber { get; set; }
    [DataMember]
    public bool CategoryA { get; set; }
    [DataMember]
    public bool CategoryB { get; set; }
    /// <summary>
    /// Images has the same List&lt;string&gt; type as the Images list in the single-user lookup
    /// response, so a fetched list can be sent back unchanged.
    /// </summary>
    [DataMember]
    public List<string> Images { get; set; }

  }

  [DataContract]
  public class AdminSaveUserInfoResponse
  {
    [DataMember]
    public ErrorInfo ErrorInfo { get; set; }
    /// <summary>
    /// The response carries its own UserId, separate from the UserId sent in the request.
    /// </summary>
    [DataMember]
    public int UserId { get; set; }
  }
}
