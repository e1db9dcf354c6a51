using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Error details for password recovery, with all fields from ErrorInfo.
    /// </summary>
    public class RecoverPasswordResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// RecoverPasswordResponseErrorInfo class.
        /// </summary>
        public RecoverPasswordResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// RecoverPasswordResponseErrorInfo class.
        /// </summary>
        public RecoverPasswordResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
