using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferBasicResponseErrorInfo
    /// </summary>
    public partial class GetMyOfferBasicResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferBasicResponseErrorInfo class.
        /// </summary>
        public GetMyOfferBasicResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferBasicResponseErrorInfo class.
        /// </summary>
        public GetMyOfferBasicResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
