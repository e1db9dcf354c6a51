using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Error details for publishing, with fields inherited from ErrorInfo.
    /// </summary>
    public class PublishMyOfferResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the PublishMyOfferResponseErrorInfo
        /// class.
        /// </summary>
        public PublishMyOfferResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the PublishMyOfferResponseErrorInfo
        /// class.
        /// </summary>
        public PublishMyOfferResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
