/*
 * Maps one row of the ChatMessage table with data annotations: Id is the key, and ChatId is the
 * foreign key behind the Chat navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LorraLia.Hi.MobileApp.HiDataBase.Tables
{
    [Table("ChatMessage")]
    public class ChatMessage
    {
        [Key]
        public long Id { get; set; }

        [ForeignKey("Chat")]
        public long ChatId { get; set; }

        public bool SendByMe { get; set; }

        public int MessageTypeId { get; set; }

        public DateTimeOffset SendStamp { get; set; }

        /// <summary>
        /// The chat view sets IsRecived from HasValue, so null means not yet received.
        /// </summary>
        public DateTimeOffset? ReciveStamp { get; set; }

        /// <summary>
        /// Held as a string; the chat view hands it unchanged to the list element as the message
        /// body.
        /// </summary>
        public string MessageContent { get; set; }

        public virtual Chat Chat { get; set; }
    }
}
