using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyBalanceResponseErrorInfo
    /// </summary>
    public partial class GetMyBalanceResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetMyBalanceResponseErrorInfo
        /// class.
        /// </summary>
        public GetMyBalanceResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the GetMyBalanceResponseErrorInfo
        /// class.
        /// </summary>
        public GetMyBalanceResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
