/*
 * Error details for a verify-ticket reply, adding nothing to ErrorInfo beyond a distinct type.
 */
using Newtonsoft.Json;
using System;

namespace LorraLia.Hi.WebService.Models
{
    public class VerifyTicketResponseErrorInfo : ErrorInfo
    {
        public VerifyTicketResponseErrorInfo()
        {
        }

        /// <summary>
        /// Forwards message, stamp and code unchanged, in that order, to the ErrorInfo constructor.
        /// </summary>
        public VerifyTicketResponseErrorInfo(string errorMessage = default, DateTime? stamp = default,
            string errorCode = default)
            : base(errorMessage, stamp, errorCode)
        {

        }
    }
}
