namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SetCardParamsResponseErrorInfo
    /// </summary>
    public partial class SetCardParamsResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the SetCardParamsResponseErrorInfo
        /// class.
        /// </summary>
        public SetCardParamsResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the SetCardParamsResponseErrorInfo
        /// class.
        /// </summary>
        public SetCardParamsResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
