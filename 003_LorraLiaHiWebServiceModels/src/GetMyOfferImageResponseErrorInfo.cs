using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferImageResponseErrorInfo
    /// </summary>
    public partial class GetMyOfferImageResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferImageResponseErrorInfo class.
        /// </summary>
        public GetMyOfferImageResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferImageResponseErrorInfo class.
        /// </summary>
        public GetMyOfferImageResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
