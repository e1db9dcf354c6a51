/*
 * Personal and licence details for an account: name, address, Pesel, phone number, licence number,
 * expiry date and category. It also carries a flag named for blocking edits after verification, a
 * picture count, and front and reverse document pictures as strings.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Common
{
  [DataContract]
  public class MyAccountDataDto
  {
    [DataMember]
    public string Name { get; set; }

    [DataMember]
    public string LastName { get; set; }

    [DataMember]
    public string PostalCode { get; set; }

    [DataMember]
    public string City { get; set; }

    [DataMember]
    public string Street { get; set; }

    [DataMember]
    public string HouseNumber { get; set; }

    [DataMember]
    public string LicenseNumber { get; set; }

    /// <summary>
    /// ExpirationDate is a string rather than a DateTime, so its format is whatever the sender
    /// writes; nothing here parses or checks it.
    /// </summary>
    [DataMember]
    public string ExpirationDate { get; set; }

    [DataMember]
    public string PermissionCategory { get; set; }

    [DataMember]
    public string TelephoneNumber { get; set; }

    [DataMember]
    public string Pesel { get; set; }

    [DataMember]
    public bool BlockEditUserAfterVerification { get; set; }

    /// <summary>
    /// PictureCount is set on its own and is not computed from the two document picture strings.
    /// </summary>
    [DataMember]
    public int PictureCount { get; set; }

    [DataMember]
    public string DocumentBase64picture { get; set; }

    [DataMember]
    public string DocumentBase64pictureReverse { get; set; }

    [DataMember]
    public bool IsForeigner { get; set; }
  }
}
