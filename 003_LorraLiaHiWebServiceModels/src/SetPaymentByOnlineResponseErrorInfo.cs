namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SetPaymentByOnlineResponseErrorInfo
    /// </summary>
    public partial class SetPaymentByOnlineResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the SetPaymentByOnlineResponseErrorInfo
        /// class.
        /// </summary>
        public SetPaymentByOnlineResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the SetPaymentByOnlineResponseErrorInfo
        /// class.
        /// </summary>
        public SetPaymentByOnlineResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
