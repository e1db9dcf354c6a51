namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SaveMyOfferBasicResponseErrorInfo
    /// </summary>
    public partial class SaveMyOfferBasicResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferBasicResponseErrorInfo class.
        /// </summary>
        public SaveMyOfferBasicResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferBasicResponseErrorInfo class.
        /// </summary>
        public SaveMyOfferBasicResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
