using System;

namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Error details for the authorize-ticket reply. It has the same shape as ErrorInfo.
    /// </summary>
    public class AuthorizeTicketResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the AuthorizeTicketResponseErrorInfo
        /// class.
        /// </summary>
        public AuthorizeTicketResponseErrorInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AuthorizeTicketResponseErrorInfo
        /// class.
        /// </summary>
        public AuthorizeTicketResponseErrorInfo(string errorMessage = default(string), DateTime? stamp = default(DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
