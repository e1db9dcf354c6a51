namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SetChatSettingsResponseErrorInfo
    /// </summary>
    public partial class SetChatSettingsResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the SetChatSettingsResponseErrorInfo
        /// class.
        /// </summary>
        public SetChatSettingsResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the SetChatSettingsResponseErrorInfo
        /// class.
        /// </summary>
        public SetChatSettingsResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
