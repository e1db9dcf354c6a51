using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetOfferResponseErrorInfo
    /// </summary>
    public partial class GetOfferResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetOfferResponseErrorInfo class.
        /// </summary>
        public GetOfferResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the GetOfferResponseErrorInfo class.
        /// </summary>
        public GetOfferResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
