using System;

namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Error details for the buy-ticket reply. It has the same shape as ErrorInfo.
    /// </summary>
    public class BuyTicketResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the BuyTicketResponseErrorInfo class.
        /// </summary>
        public BuyTicketResponseErrorInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BuyTicketResponseErrorInfo class.
        /// </summary>
        public BuyTicketResponseErrorInfo(string errorMessage = default(string), DateTime? stamp = default(DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
