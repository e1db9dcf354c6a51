/*
 * Plain data objects for chat traffic: the first three name the recipient by ToUserId and carry a
 * command, a text or a Base64 image with its extension, and HbMessage carries only a timestamp.
 */
using System;

namespace LorraLia.Hi.Library.Chat
{
    // Payloads sent to the chat hub as JSON.
    public class CommandMessage
    {
        public long ToUserId { get; set; }
        public string Command { get; set; }
        public string CommandParam { get; set; }
    }

    public class MessageText
    {
        public long ToUserId { get; set; }
        public string Message { get; set; }
    }

    public class MessageImage
    {
        public long ToUserId { get; set; }
        public string ImageBase64 { get; set; }
        public string Extension { get; set; }
    }

    public class HbMessage
    {
        public DateTime Stamp { get; set; }
    }
}
