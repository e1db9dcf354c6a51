/*
 * Entity for one stored chat conversation, mapped to the Chat table with Id as key, holding the
 * partner's name, mute flag and last-message summary.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LorraLia.Hi.MobileApp.HiDataBase.Tables
{
    [Table("Chat")]
    public class Chat
    {
        [Key]
        public long Id { get; set; }

        public string UserName { get; set; }

        public long? UserId { get; set; }

        public bool IsMute { get; set; }

        public DateTime? LastMessageStamp { get; set; }

        public string LastMessage { get; set; }

        public int UnreadMessages { get; set; }
    }
}
