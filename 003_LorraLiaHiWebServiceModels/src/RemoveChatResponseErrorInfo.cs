namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// RemoveChatResponseErrorInfo
    /// </summary>
    public partial class RemoveChatResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the RemoveChatResponseErrorInfo
        /// class.
        /// </summary>
        public RemoveChatResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the RemoveChatResponseErrorInfo
        /// class.
        /// </summary>
        public RemoveChatResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
