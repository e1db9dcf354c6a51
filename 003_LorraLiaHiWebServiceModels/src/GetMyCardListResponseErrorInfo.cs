using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyCardListResponseErrorInfo
    /// </summary>
    public partial class GetMyCardListResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyCardListResponseErrorInfo class.
        /// </summary>
        public GetMyCardListResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyCardListResponseErrorInfo class.
        /// </summary>
        public GetMyCardListResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
