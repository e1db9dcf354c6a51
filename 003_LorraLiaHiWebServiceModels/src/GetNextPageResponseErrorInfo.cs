using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextPageResponseErrorInfo
    /// </summary>
    public partial class GetNextPageResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetNextPageResponseErrorInfo
        /// class.
        /// </summary>
        public GetNextPageResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the GetNextPageResponseErrorInfo
        /// class.
        /// </summary>
        public GetNextPageResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
