/*
 * Keeps a local table of chat summaries up to date, reading and writing through one
 * HiDatabaseContext passed in by the caller. A ChatInfo overwrites the stored fields of its chat.
 * A ChatMessageInfo records the newest message and raises the unread count. Both create the row
 * when no chat with that id exists. Removal goes through a ChatMessageRepository on the same
 * context, so a chat's messages are removed before the chat itself.
 */
using LorraLia.Hi.MobileApp.HiDataBase.Tables;
using LorraLia.Hi.WebService.Models;
using System.Collections.Generic;
using System.Linq;

namespace LorraLia.Hi.MobileApp.HiDataBase.Repositories
{
    public class ChatRepository
    {
        private HiDatabaseContext _hiDatabaseContext;
        public ChatRepository(HiDatabaseContext hiDatabaseContext)
        {
            _hiDatabaseContext = hiDatabaseContext;
        }

        /// <summary>
        /// Saves at once, so a row created inside UpdateChat is stored with only its Id before its
        /// other fields are filled in and saved again.
        /// </summary>
        public void AddChat(Chat chat)
        {
            _hiDatabaseContext.Add<Chat>(chat);
            _hiDatabaseContext.SaveChanges();
        }

        public Chat GetById(long id)
        {
            // Returns null when no chat has this id; both UpdateChat overloads rely on that to
            // decide whether to create the row.
            return _hiDatabaseContext.Chats.FirstOrDefault(c => c.Id == id);
        }

        /// <summary>
        /// The Count check gives an empty new list when the table has no rows; otherwise every chat
        /// is loaded.
        /// </summary>
        public List<Chat> GetChats()
        {
            if (_hiDatabaseContext.Chats.Count() > 0)
            {
                return _hiDatabaseContext.Chats.ToList();
            }
            return new List<Chat>();
        }
        /// <summary>
        /// ChatId and UserId must have values, or .Value throws InvalidOperationException. A null
        /// UnreadMessages becomes 0. IsMute is only overwritten when it has a value, so a missing
        /// flag keeps the stored setting. The first SaveChanges flushes any changes already pending
        /// on the shared context.
        /// </summary>
        public void UpdateChat(ChatInfo chatInfo)
        {
            _hiDatabaseContext.SaveChanges();
            var chat = GetById(chatInfo.ChatId.Value);
            if (chat == null)
            {
                chat = new Chat
                {
                    Id = chatInfo.ChatId.Value
                };
                AddChat(chat);
            }

            chat.LastMessage = chatInfo.LastChatMessage;
            chat.UnreadMessages = chatInfo.UnreadMessages ?? 0;
            chat.LastMessageStamp = chatInfo.LastMessageStamp;
            chat.UserId = chatInfo.UserId.Value;
            chat.UserName = chatInfo.UserName;
            if (chatInfo.IsMute.HasValue)
            {
                chat.IsMute = chatInfo.IsMute.Value;
            }

            _hiDatabaseContext.SaveChanges();
        }
        /// <summary>
        /// Each message adds one to the unread count: a chat with 2 unread that receives this
        /// message ends with 3. ChatId must have a value or .Value throws.
        /// </summary>
        public void UpdateChat(ChatMessageInfo chatMessageInfo)
        {
            var chat = GetById(chatMessageInfo.ChatId.Value);
            if (chat == null)
            {
                chat = new Chat
                {
                    Id = chatMessageInfo.ChatId.Value
                };
                AddChat(chat);
            }

            chat.LastMessage = chatMessageInfo.MessageContant;
            chat.UnreadMessages++;
            chat.LastMessageStamp = chatMessageInfo.SendStamp;
            _hiDatabaseContext.SaveChanges();
        }

        /// <summary>
        /// Messages are cleared first through a repository on the same context, then every chat row
        /// is removed and saved.
        /// </summary>
        public void ClearChats()
        {
            var chatMessageRepository = new ChatMessageRepository(_hiDatabaseContext);
            chatMessageRepository.ClearChatsMessages();

            _hiDatabaseContext.Chats.RemoveRange(_hiDatabaseContext.Chats.ToList());
            _hiDatabaseContext.SaveChanges();
        }

        /// <summary>
        /// Messages for the id are removed even when no chat row exists. SaveChanges here only runs
        /// when the chat is found.
        /// </summary>
        public void RemoveChat(long chatId)
        {
            var chatMessageRepository = new ChatMessageRepository(_hiDatabaseContext);
            chatMessageRepository.RemoveMessagesByChatId(chatId);

            var chat = GetById(chatId);
            if (chat != null)
            {
                _hiDatabaseContext.Chats.RemoveRange(chat);
                _hiDatabaseContext.SaveChanges();
            }
        }
    }
}
