using Newtonsoft.Json;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// One chat message. The keys "isRecived" and "messageContant" must keep exactly that spelling
    /// to match the payload. SendByMe is nullable, so its absence reads as null.
    /// </summary>
    public class ChatMessageInfo
    {
        /// <summary>
        /// Initializes a new instance of the ChatMessageInfo class.
        /// </summary>
        public ChatMessageInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ChatMessageInfo class.
        /// </summary>
        public ChatMessageInfo(long? id = default(long?), long? chatId = default(long?), int? messageTypeId = default(int?), bool? sendByMe = default(bool?), DateTime? sendStamp = default(DateTime?), bool? isRecived = default(bool?), string messageContant = default(string))
        {
            // Plain assignment. Any field that is not supplied stays null.
            Id = id;
            ChatId = chatId;
            MessageTypeId = messageTypeId;
            SendByMe = sendByMe;
            SendStamp = sendStamp;
            IsRecived = isRecived;
            MessageContant = messageContant;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "chatId")]
        public long? ChatId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "messageTypeId")]
        public int? MessageTypeId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "sendByMe")]
        public bool? SendByMe { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "sendStamp")]
        public DateTime? SendStamp { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "isRecived")]
        public bool? IsRecived { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "messageContant")]
        public string MessageContant { get; set; }
    }
}
