using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetOfferFeedbackResponseErrorInfo
    /// </summary>
    public partial class GetOfferFeedbackResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetOfferFeedbackResponseErrorInfo class.
        /// </summary>
        public GetOfferFeedbackResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetOfferFeedbackResponseErrorInfo class.
        /// </summary>
        public GetOfferFeedbackResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
