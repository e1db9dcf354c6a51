using Newtonsoft.Json;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Summary of one chat. The JSON keys "toalMessages" and "lastHertBeat" must keep exactly that
    /// spelling to match the payload, so correcting the attribute strings would stop those fields
    /// from binding.
    /// </summary>
    public class ChatInfo
    {
        /// <summary>
        /// Initializes a new instance of the ChatInfo class.
        /// </summary>
        public ChatInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ChatInfo class.
        /// </summary>
        public ChatInfo(long? chatId = default(long?), string userName = default(string), long? userId = default(long?), DateTime? lastMessageStamp = default(DateTime?), int? toalMessages = default(int?), int? unreadMessages = default(int?), long? userPhotoIndex = default(long?), string lastChatMessage = default(string), DateTime? lastHertBeat = default(DateTime?), bool? isMute = default(bool?))
        {
            // Plain assignment of all ten fields. The order matches the parameter order that the
            // derived chat types forward to this constructor.
            ChatId = chatId;
            UserName = userName;
            UserId = userId;
            LastMessageStamp = lastMessageStamp;
            ToalMessages = toalMessages;
            UnreadMessages = unreadMessages;
            UserPhotoIndex = userPhotoIndex;
            LastChatMessage = lastChatMessage;
            LastHertBeat = lastHertBeat;
            IsMute = isMute;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "chatId")]
        public long? ChatId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "userName")]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "lastMessageStamp")]
        public DateTime? LastMessageStamp { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "toalMessages")]
        public int? ToalMessages { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "unreadMessages")]
        public int? UnreadMessages { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "userPhotoIndex")]
        public long? UserPhotoIndex { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "lastChatMessage")]
        public string LastChatMessage { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "lastHertBeat")]
        public DateTime? LastHertBeat { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "isMute")]
        public bool? IsMute { get; set; }
    }
}
