using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNotificationNextPageResponseErrorInfo
    /// </summary>
    public partial class GetNotificationNextPageResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetNotificationNextPageResponseErrorInfo class.
        /// </summary>
        public GetNotificationNextPageResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetNotificationNextPageResponseErrorInfo class.
        /// </summary>
        public GetNotificationNextPageResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
