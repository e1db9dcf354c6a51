/*
 * Outcome record attached to service responses. It holds an error flag with a message and a code,
 * a success message, and a timestamp.
 */
using System;
using System.Runtime.Serialization;

namespace Scooter.Repo.ScooterServices.Common
{
    [DataContract()]

    public class ErrorInfo
    {
        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public DateTime Stamp { get; set; }

        /// <summary>
        /// Stamp takes local time when the object is built. DataContractSerializer does not run
        /// constructors during deserialization, so a received instance keeps the Stamp that was
        /// sent.
        /// </summary>
        public ErrorInfo()
        {
            Stamp = DateTime.Now;
        }

        [DataMember]
        public string SuccessMessage { get; set; }

        [DataMember]
        public string ErrorCode { get; set; }
    }
}
