namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SetCardAsDepositResponseErrorInfo
    /// </summary>
    public partial class SetCardAsDepositResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the SetCardAsDepositResponseErrorInfo
        /// class.
        /// </summary>
        public SetCardAsDepositResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the SetCardAsDepositResponseErrorInfo
        /// class.
        /// </summary>
        public SetCardAsDepositResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
