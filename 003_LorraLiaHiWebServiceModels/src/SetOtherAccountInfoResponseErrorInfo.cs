namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SetOtherAccountInfoResponseErrorInfo
    /// </summary>
    public partial class SetOtherAccountInfoResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SetOtherAccountInfoResponseErrorInfo class.
        /// </summary>
        public SetOtherAccountInfoResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SetOtherAccountInfoResponseErrorInfo class.
        /// </summary>
        public SetOtherAccountInfoResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
