namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SaveUserProfileResponseErrorInfo
    /// </summary>
    public partial class SaveUserProfileResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the SaveUserProfileResponseErrorInfo
        /// class.
        /// </summary>
        public SaveUserProfileResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the SaveUserProfileResponseErrorInfo
        /// class.
        /// </summary>
        public SaveUserProfileResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
