/*
 * Partial entity for one chat message row, with content as raw bytes, audit stamps, a byte
 * deletion flag and a navigation to its chat.
 */
using System;

namespace LorraLia.Hi.MobileApp.HiDataBase.Tables
{
    public partial class ChatMessage
    {
        public long Id { get; set; }
        public long ChatId { get; set; }
        public byte[] MessageContent { get; set; }
        public int MessageTypeId { get; set; }
        public DateTimeOffset SendStamp { get; set; }
        public bool SendByMe { get; set; }
        /// <summary>
        /// Nullable; the chat view reads a set value as the message having been received.
        /// </summary>
        public DateTimeOffset? ReciveStamp { get; set; }
        public DateTimeOffset Created { get; set; }
        public DateTimeOffset Modified { get; set; }
        public byte IsDeleted { get; set; }

        public virtual Chat Chat { get; set; }
    }
}
