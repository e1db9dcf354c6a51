namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// RemoveMyMessageResponseErrorInfo
    /// </summary>
    public partial class RemoveMyMessageResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the RemoveMyMessageResponseErrorInfo
        /// class.
        /// </summary>
        public RemoveMyMessageResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the RemoveMyMessageResponseErrorInfo
        /// class.
        /// </summary>
        public RemoveMyMessageResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
