/*
 * Full service point data: the popup data in BasicData plus address, email and two telephone
 * numbers, all public fields serialized as data members.
 */
using System.Runtime.Serialization;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
    [DataContract]
    public class ServicePointAllData
    {
        [DataMember]
        public ServicePointForPopup BasicData;

        [DataMember]
        public string Adress;

        [DataMember]
        public string EmailAdress;

        [DataMember]
        public string FirstTelephoneNumber;

        [DataMember]
        public string SecondTelephoneNumber;
    }
}
