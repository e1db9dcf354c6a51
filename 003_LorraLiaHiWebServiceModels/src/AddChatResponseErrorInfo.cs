using System;

namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Error details for the add-chat reply. It has the same shape as ErrorInfo.
    /// </summary>
    public class AddChatResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the AddChatResponseErrorInfo class.
        /// </summary>
        public AddChatResponseErrorInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddChatResponseErrorInfo class.
        /// </summary>
        public AddChatResponseErrorInfo(string errorMessage = default(string), DateTime? stamp = default(DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
