using System;

namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Error details for the add-offer reply. It has the same shape as ErrorInfo.
    /// </summary>
    public class AddOfferResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the AddOfferResponseErrorInfo class.
        /// </summary>
        public AddOfferResponseErrorInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddOfferResponseErrorInfo class.
        /// </summary>
        public AddOfferResponseErrorInfo(string errorMessage = default(string), DateTime? stamp = default(DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
