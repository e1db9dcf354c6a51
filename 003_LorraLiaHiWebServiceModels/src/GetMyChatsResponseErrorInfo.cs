using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyChatsResponseErrorInfo
    /// </summary>
    public partial class GetMyChatsResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatsResponseErrorInfo class.
        /// </summary>
        public GetMyChatsResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatsResponseErrorInfo class.
        /// </summary>
        public GetMyChatsResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
