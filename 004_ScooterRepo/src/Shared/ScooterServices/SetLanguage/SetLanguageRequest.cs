/*
 * Request carrying an IdentityToken and a language as the free string Lang.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.SetLanguage
{
    [DataContract]
    public class SetLanguageRequest
    {
       [DataMember]
        public IdentityToken IdentityToken { get; set; }

       [DataMember]
       public string Lang { get; set; }
    }
}
