using System;

namespace LorraLia.Hi.WebService.Models
{

    /// <summary>
    /// Chat returned by add-chat-by-user-id. The constructor passes all ten ChatInfo fields through
    /// in the same order the base constructor declares them, so reordering either list would swap
    /// values between fields.
    /// </summary>
    public class AddChatByUserIdResponseChat : ChatInfo
    {
        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdResponseChat class.
        /// </summary>
        public AddChatByUserIdResponseChat()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddChatByUserIdResponseChat class.
        /// </summary>
        public AddChatByUserIdResponseChat(long? chatId = default(long?), string userName = default(string), long? userId = default(long?), DateTime? lastMessageStamp = default(DateTime?), int? toalMessages = default(int?), int? unreadMessages = default(int?), long? userPhotoIndex = default(long?), string lastChatMessage = default(string), DateTime? lastHertBeat = default(DateTime?), bool? isMute = default(bool?))
            : base(chatId, userName, userId, lastMessageStamp, toalMessages, unreadMessages, userPhotoIndex, lastChatMessage, lastHertBeat, isMute)
        {
        }
    }
}
