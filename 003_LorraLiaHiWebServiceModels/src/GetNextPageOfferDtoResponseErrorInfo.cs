using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextPageOfferDtoResponseErrorInfo
    /// </summary>
    public partial class GetNextPageOfferDtoResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetNextPageOfferDtoResponseErrorInfo class.
        /// </summary>
        public GetNextPageOfferDtoResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetNextPageOfferDtoResponseErrorInfo class.
        /// </summary>
        public GetNextPageOfferDtoResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
