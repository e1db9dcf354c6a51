using System;

namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Error details for the add-chat-by-user-id reply. It adds no members, so it has the same
    /// shape as ErrorInfo.
    /// </summary>
    public class AddChatByUserIdResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdResponseErrorInfo
        /// class.
        /// </summary>
        public AddChatByUserIdResponseErrorInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdResponseErrorInfo
        /// class.
        /// </summary>
        public AddChatByUserIdResponseErrorInfo(string errorMessage = default(string), DateTime? stamp = default(DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }
    }
}
