namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SendSmsCodeResponseErrorInfo
    /// </summary>
    public partial class SendSmsCodeResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the SendSmsCodeResponseErrorInfo
        /// class.
        /// </summary>
        public SendSmsCodeResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the SendSmsCodeResponseErrorInfo
        /// class.
        /// </summary>
        public SendSmsCodeResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
