using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Error details for a payout, with all fields inherited from ErrorInfo.
    /// </summary>
    public class PayOutMoneyResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the PayOutMoneyResponseErrorInfo
        /// class.
        /// </summary>
        public PayOutMoneyResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the PayOutMoneyResponseErrorInfo
        /// class.
        /// </summary>
        public PayOutMoneyResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
