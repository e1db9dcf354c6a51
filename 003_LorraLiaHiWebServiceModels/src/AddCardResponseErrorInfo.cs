using System;

namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Error details for the add-card reply. It adds no members, so its JSON has the same shape as
    /// ErrorInfo.
    /// </summary>
    public class AddCardResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the AddCardResponseErrorInfo class.
        /// </summary>
        public AddCardResponseErrorInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddCardResponseErrorInfo class.
        /// </summary>
        public AddCardResponseErrorInfo(string errorMessage = default(string), DateTime? stamp = default(DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
