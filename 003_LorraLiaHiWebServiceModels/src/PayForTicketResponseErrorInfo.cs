using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Error details for a ticket payment, adding nothing to ErrorInfo except its distinct type.
    /// </summary>
    public class PayForTicketResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the PayForTicketResponseErrorInfo
        /// class.
        /// </summary>
        public PayForTicketResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the PayForTicketResponseErrorInfo
        /// class.
        /// </summary>
        public PayForTicketResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
