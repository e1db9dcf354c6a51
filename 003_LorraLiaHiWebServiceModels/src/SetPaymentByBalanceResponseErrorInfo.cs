namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SetPaymentByBalanceResponseErrorInfo
    /// </summary>
    public partial class SetPaymentByBalanceResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the SetPaymentByBalanceResponseErrorInfo
        /// class.
        /// </summary>
        public SetPaymentByBalanceResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the SetPaymentByBalanceResponseErrorInfo
        /// class.
        /// </summary>
        public SetPaymentByBalanceResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
