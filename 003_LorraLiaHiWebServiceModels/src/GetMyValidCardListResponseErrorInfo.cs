using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyValidCardListResponseErrorInfo
    /// </summary>
    public partial class GetMyValidCardListResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyValidCardListResponseErrorInfo class.
        /// </summary>
        public GetMyValidCardListResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyValidCardListResponseErrorInfo class.
        /// </summary>
        public GetMyValidCardListResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
