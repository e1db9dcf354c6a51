using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyChatMessagesResponseErrorInfo
    /// </summary>
    public partial class GetMyChatMessagesResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatMessagesResponseErrorInfo class.
        /// </summary>
        public GetMyChatMessagesResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetMyChatMessagesResponseErrorInfo class.
        /// </summary>
        public GetMyChatMessagesResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
