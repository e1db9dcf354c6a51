namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// RegisterUserResponseErrorInfo
    /// </summary>
    public partial class RegisterUserResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the RegisterUserResponseErrorInfo
        /// class.
        /// </summary>
        public RegisterUserResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the RegisterUserResponseErrorInfo
        /// class.
        /// </summary>
        public RegisterUserResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
