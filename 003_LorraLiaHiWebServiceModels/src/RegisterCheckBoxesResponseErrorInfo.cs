using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class RegisterCheckBoxesResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// RegisterCheckBoxesResponseErrorInfo class.
        /// </summary>
        public RegisterCheckBoxesResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// RegisterCheckBoxesResponseErrorInfo class.
        /// </summary>
        public RegisterCheckBoxesResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
