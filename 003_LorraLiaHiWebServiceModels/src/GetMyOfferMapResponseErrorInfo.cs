using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyOfferMapResponseErrorInfo
    /// </summary>
    public partial class GetMyOfferMapResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferMapResponseErrorInfo class.
        /// </summary>
        public GetMyOfferMapResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyOfferMapResponseErrorInfo class.
        /// </summary>
        public GetMyOfferMapResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
