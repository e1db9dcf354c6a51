/*
 * Reads and writes locally stored chat messages through a shared HiDatabaseContext that is handed
 * in at construction. Every write method ends with SaveChanges, so each call is committed on its
 * own rather than batched with other calls. UpdateMessageChat turns a ChatMessageInfo from the web
 * service models into a row by inserting it or overwriting it, using GetById and AddChatMessage.
 * Deletes first load the matching rows, then remove them as tracked entities.
 */
using LorraLia.Hi.MobileApp.HiDataBase.Tables;
using LorraLia.Hi.WebService.Models;
using System.Collections.Generic;
using System.Linq;

namespace LorraLia.Hi.MobileApp.HiDataBase.Repositories
{
    public class ChatMessageRepository
    {
        HiDatabaseContext _hiDatabaseContext;

        public ChatMessageRepository(HiDatabaseContext hiDatabaseContext)
        {
            _hiDatabaseContext = hiDatabaseContext;
        }

        public void AddChatMessage(ChatMessage chatMessage)
        {
            _hiDatabaseContext.ChatMessages.Add(chatMessage);
            _hiDatabaseContext.SaveChanges();
        }

        public ChatMessage GetById(long id)
        {
            return _hiDatabaseContext.ChatMessages.FirstOrDefault(c => c.Id == id);
        }

        /// <summary>
        /// Despite its name, this returns up to 30 messages of one chat, newest Id first,
        /// optionally skipping ids already held by the caller.
        /// </summary>
        public List<ChatMessage> Get10ChatMessages(long chatId, List<long> exceptIds)
        {
            var messages = _hiDatabaseContext.ChatMessages
                            .Where(p => p.ChatId == chatId);

            // A null or empty exceptIds list adds no filter, so the first page is simply the 30
            // highest Ids.
            if (exceptIds != null && exceptIds.Count > 0)
            {
                messages = messages.Where(p => !exceptIds.Contains(p.Id));
            }

            // Ordering before Take makes the cut keep the highest Ids; for example, with Ids 1 to
            // 50 and exceptIds 21 to 50, the result is 20 down to 1.
            return messages.OrderByDescending(p => p.Id).Take(30).ToList();
        }

        public List<long> GetChatMessagesId(long chatId)
        {
            return _hiDatabaseContext.ChatMessages
                .Where(p => p.ChatId == chatId)
                .Select(p => p.Id).ToList();
        }

        /// <summary>
        /// Acts as an upsert keyed on the server message Id, so calling it twice with the same info
        /// leaves one row.
        /// </summary>
        public void UpdateMessageChat(ChatMessageInfo chatMessageInfo)
        {
            var message = GetById((long)chatMessageInfo.Id);

            if (message == null)
            {
                var newMessage = new ChatMessage()
                {
                    Id = (long)chatMessageInfo.Id,
                    ChatId = (long)chatMessageInfo.ChatId,
                    MessageTypeId = (int)chatMessageInfo.MessageTypeId,
                    SendByMe = (bool)chatMessageInfo.SendByMe,
                    MessageContent = chatMessageInfo.MessageContant,
                    SendStamp = (System.DateTimeOffset)chatMessageInfo.SendStamp
                };

                // AddChatMessage saves on its own, so the insert branch needs no extra SaveChanges
                // here.
                AddChatMessage(newMessage);
            }
            else
            {
                // The entity from GetById is tracked by the context by default, so assigning its
                // properties is enough for the SaveChanges below to write an update.
                message.ChatId = (long)chatMessageInfo.ChatId;
                message.MessageTypeId = (int)chatMessageInfo.MessageTypeId;
                message.SendByMe = (bool)chatMessageInfo.SendByMe;
                message.MessageContent = chatMessageInfo.MessageContant;
                message.SendStamp = (System.DateTimeOffset)chatMessageInfo.SendStamp;

                _hiDatabaseContext.SaveChanges();
            }
        }

        public void ClearChatsMessages()
        {

            // Loads every message into memory and deletes them all, across all chats.
            _hiDatabaseContext.ChatMessages.RemoveRange(_hiDatabaseContext.ChatMessages.ToList());
            _hiDatabaseContext.SaveChanges();
        }

        /// <summary>
        /// Filters by message Id with a list, so an Id that matches no row removes nothing and does
        /// not throw.
        /// </summary>
        public void RemoveMyMessage(long chatMessageId)
        {

            var messages = _hiDatabaseContext.ChatMessages
                .Where(p => p.Id == chatMessageId).ToList();

            _hiDatabaseContext.ChatMessages.RemoveRange(messages);
            _hiDatabaseContext.SaveChanges();
        }
        public void RemoveMessagesByChatId(long chatId)
        {

            var messages = _hiDatabaseContext.ChatMessages.Where(p => p.ChatId == chatId).ToList();

            _hiDatabaseContext.ChatMessages.RemoveRange(messages);
            _hiDatabaseContext.SaveChanges();
        }
    }
}
