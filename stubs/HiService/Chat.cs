// Stand-in for the Hi service's chat: the REST chat operations and the SignalR hub
// (/ChatTextMessage?userId=..&token=..) that carries messages, commands and heartbeats.
using System.Text.RegularExpressions;
using LorraLia.Hi.WebService.Models;
using Microsoft.AspNetCore.SignalR;
using Newtonsoft.Json;

namespace HiService
{
    public static partial class Api
    {
        static void MapChat(WebApplication app, State s)
        {
            Op<GetMyChatsRequest, GetMyChatsResponse>(app, s, Logged("ChatGetMyChats"), (r, me) => new GetMyChatsResponse
            {
                Chats = s.Chats.Where(c => c.Has(me.Id) && !c.Hidden.Contains(me.Id)).Select(c => ChatView(s, c, me))
                    .OrderByDescending(c => c.LastMessageStamp ?? DateTime.MinValue).ToList()
            });

            Op<AddChatByUserIdRequest, AddChatByUserIdResponse>(app, s, Logged("AddChatByUserId"), (r, me) =>
            {
                var other = Found(s.User(r.UserId ?? 0), "użytkownik");
                Check(other != me, "Nie możesz pisać do samego siebie.");
                return new AddChatByUserIdResponse { Chat = As<AddChatByUserIdResponseChat>(ChatView(s, ChatWith(s, me.Id, other.Id), me)) };
            });

            Op<AddChatRequest, AddChatResponse>(app, s, Logged("ChatAddChat"), (r, me) =>
            {
                var other = Found(s.FindUser(r.EmailOrPhoneNumber), "użytkownik o tym adresie lub numerze");
                Check(other != me, "Nie możesz pisać do samego siebie.");
                return new AddChatResponse { Chat = As<AddChatResponseChat>(ChatView(s, ChatWith(s, me.Id, other.Id), me)) };
            });

            // Every message of the chat the caller does not hold yet; those sent to the caller count as read from now on.
            Op<GetMyChatMessagesRequest, GetMyChatMessagesResponse>(app, s, Logged("GetMyChatMessages"), (r, me) =>
            {
                var chat = MyChat(s, me, r.ChatId);
                var messages = Page(VisibleMessages(s, chat, me).OrderBy(m => m.Stamp), m => m.Id, r.ExceptIds, int.MaxValue);
                var resp = new GetMyChatMessagesResponse { ChatMessages = messages.Select(m => MessageView(m, me.Id)).ToList() };
                foreach (var m in messages.Where(m => m.SenderId != me.Id))
                    m.Received = true;
                return resp;
            });

            Op<MuteChatRequest, MuteChatResponse>(app, s, Logged("ChatMuteChat"), (r, me) =>
            {
                var chat = MyChat(s, me, r.ChatId);
                if (r.MuteStatus == true) chat.Muted.Add(me.Id); else chat.Muted.Remove(me.Id);
                return new MuteChatResponse();
            });

            // Removes the chat and its history for the caller only.
            Op<RemoveChatRequest, RemoveChatResponse>(app, s, Logged("RemoveChat"), (r, me) =>
            {
                var chat = MyChat(s, me, r.ChatId);
                chat.Hidden.Add(me.Id);
                chat.ClearedAt[me.Id] = DateTime.UtcNow;
                return new RemoveChatResponse();
            });

            Op<RemoveMyMessageRequest, RemoveMyMessageResponse>(app, s, Logged("RemoveMyMessage"), (r, me) =>
            {
                var m = Found(s.Messages.FirstOrDefault(x => x.Id == r.ChatMessageId && !x.Deleted), "wiadomość");
                Check(m.SenderId == me.Id, "Możesz usunąć tylko swoją wiadomość.", "NotOwner");
                m.Deleted = true;
                return new RemoveMyMessageResponse();
            });

            Op<GetChatMessageFileRequest, GetChatMessageFileResponse>(app, s, Logged("GetChatMessageFile"), (r, me) =>
            {
                var m = Found(s.Messages.FirstOrDefault(x => x.Id == r.ChatMessageId && !x.Deleted && x.TypeId == 2), "plik");
                MyChat(s, me, m.ChatId);
                return new GetChatMessageFileResponse { FileBase64 = m.FileBase64, FileExtension = m.FileExtension };
            });

            Op<GetUnreadMessagesRequest, GetUnreadMessagesResponse>(app, s, Logged("GetUnreadMessages"), (r, me) => new GetUnreadMessagesResponse
            {
                UnreadMessages = s.Chats.Where(c => c.Has(me.Id) && !c.Hidden.Contains(me.Id)).Sum(c => VisibleMessages(s, c, me).Count(m => m.SenderId != me.Id && !m.Received)),
                UnreadNotifications = s.Notifications.Count(n => n.RecipientUserId == me.Id && n.VisitStamp == null),
                RecommenderIsSelected = me.RecommenderSelected,
            });

            // The Hi users among the phone numbers given, matched on the last 9 digits.
            Op<GetPhonesHiCommunityRequest, GetPhonesHiCommunityResponse>(app, s, Logged("GetPhonesHiCommunity"), (r, me) =>
            {
                var found = new List<PhonesInHiCommunityDto>();
                foreach (var phone in (r.TestPhonesInHiCommunity ?? new List<string>()).Distinct())
                {
                    var digits = Digits(phone);
                    var user = digits.Length < 9 ? null : s.Users.FirstOrDefault(u => u != me && u.Phone != null && Digits(u.Phone).EndsWith(digits[^9..]));
                    if (user != null)
                        found.Add(new PhonesInHiCommunityDto { PhoneNumber = phone, UserId = user.Id });
                }
                return new GetPhonesHiCommunityResponse { PhonesInHiCommunity = found };
            });
        }

        static Chat MyChat(State s, User me, long? chatId)
        {
            var chat = Found(s.Chats.FirstOrDefault(c => c.Id == chatId && c.Has(me.Id)), "czat");
            return chat;
        }

        // The one-to-one chat of two users, made when first needed.
        internal static Chat ChatWith(State s, long me, long other)
        {
            var chat = s.Chats.FirstOrDefault(c => c.Has(me) && c.Has(other));
            if (chat == null)
                s.Chats.Add(chat = new Chat { Id = s.NewId(), UserA = me, UserB = other });
            chat.Hidden.Remove(me);
            return chat;
        }

        // What the user sees: not deleted, not removed with the chat, not older than the user's auto-delete setting.
        static IEnumerable<Message> VisibleMessages(State s, Chat chat, User me) => s.Messages.Where(m => m.ChatId == chat.Id && !m.Deleted
            && (!chat.ClearedAt.TryGetValue(me.Id, out var cleared) || m.Stamp > cleared)
            && (me.DeleteAfterDays == null || m.Stamp > DateTime.UtcNow.AddDays(-me.DeleteAfterDays.Value)));

        static ChatInfo ChatView(State s, Chat chat, User me)
        {
            var other = s.User(chat.Other(me.Id));
            var messages = VisibleMessages(s, chat, me).OrderBy(m => m.Stamp).ToList();
            var last = messages.LastOrDefault();
            return new ChatInfo
            {
                ChatId = chat.Id, UserId = other.Id, UserName = other.Name, LastMessageStamp = last?.Stamp, ToalMessages = messages.Count,
                UnreadMessages = messages.Count(m => m.SenderId != me.Id && !m.Received),
                LastChatMessage = last == null ? null : last.TypeId == 1 ? last.Text : "[plik]",
                LastHertBeat = other.LastHeartBeat, IsMute = chat.Muted.Contains(me.Id),
            };
        }

        // A message as the given user sees it; a file's content is a name ending in its extension.
        internal static ChatMessageInfo MessageView(Message m, long viewer) => new ChatMessageInfo
        {
            Id = m.Id, ChatId = m.ChatId, MessageTypeId = m.TypeId, SendByMe = m.SenderId == viewer, SendStamp = m.Stamp, IsRecived = m.Received,
            MessageContant = m.TypeId == 1 ? m.Text : m.Id + m.FileExtension,
        };
    }

    // The payloads the app sends through the hub (MessageText, MessageImage, CommandMessage, HbMessage).
    class HubPayload
    {
        public long ToUserId { get; set; }
        public string Message { get; set; }
        public string ImageBase64 { get; set; }
        public string Extension { get; set; }
        public string Command { get; set; }
        public string CommandParam { get; set; }
    }

    public class ChatHub : Hub
    {
        readonly State _s;

        public ChatHub(State s) { _s = s; }

        static string Group(long userId) => "user" + userId;

        User Me => (User)Context.Items["user"];

        public static User UserOf(State s, IQueryCollection query)
        {
            lock (s)
            {
                var user = long.TryParse(query["userId"], out var id) ? s.User(id) : null;
                return user != null && user.Tokens.Contains(query["token"].ToString()) ? user : null;
            }
        }

        public override async Task OnConnectedAsync()
        {
            var user = UserOf(_s, Context.GetHttpContext().Request.Query);
            if (user == null)
            {
                Context.Abort();
                return;
            }
            lock (_s)
                user.LastHeartBeat = DateTime.UtcNow;
            Context.Items["user"] = user;
            await Groups.AddToGroupAsync(Context.ConnectionId, Group(user.Id));
            await base.OnConnectedAsync();
        }

        // type "Text" (MessageText) or "Image" (MessageImage, videos too): stored, echoed to the sender, delivered to the other user.
        public async Task SendMessage(string type, string json)
        {
            var me = Me;
            var p = JsonConvert.DeserializeObject<HubPayload>(json ?? "") ?? throw new HubException("Pusta wiadomość.");
            Message m;
            lock (_s)
            {
                var other = _s.User(p.ToUserId) ?? throw new HubException("Nie znaleziono odbiorcy.");
                if (other == me) throw new HubException("Nie możesz pisać do samego siebie.");
                m = new Message { SenderId = me.Id, Stamp = DateTime.UtcNow };
                if (type == "Text")
                {
                    if (string.IsNullOrWhiteSpace(p.Message)) throw new HubException("Pusta wiadomość.");
                    (m.TypeId, m.Text) = (1, p.Message);
                }
                else if (type == "Image")
                {
                    var extension = "." + (p.Extension ?? "").TrimStart('.');
                    if (string.IsNullOrEmpty(p.ImageBase64) || !Convert.TryFromBase64String(p.ImageBase64, new byte[p.ImageBase64.Length], out _))
                        throw new HubException("Plik nie jest poprawnie zakodowany.");
                    if (!Regex.IsMatch(extension, @"^\.[A-Za-z0-9]{1,5}$")) throw new HubException("Nieprawidłowe rozszerzenie pliku.");
                    (m.TypeId, m.FileBase64, m.FileExtension) = (2, p.ImageBase64, extension);
                }
                else throw new HubException("Nieznany rodzaj wiadomości.");
                var chat = Api.ChatWith(_s, me.Id, other.Id);
                chat.Hidden.Clear();
                (m.Id, m.ChatId) = (_s.NewId(), chat.Id);
                _s.Messages.Add(m);
            }
            await Clients.Caller.SendAsync("SendedMessage", type, JsonConvert.SerializeObject(Api.MessageView(m, me.Id), Api.Json));
            await Clients.Group(Group(p.ToUserId)).SendAsync("ReceiveMessage", me.Id.ToString(), JsonConvert.SerializeObject(Api.MessageView(m, p.ToUserId), Api.Json));
        }

        // A CommandMessage for another user, passed on as sent.
        public async Task SendCommand(string type, string json)
        {
            var p = JsonConvert.DeserializeObject<HubPayload>(json ?? "") ?? throw new HubException("Puste polecenie.");
            if (string.IsNullOrEmpty(p.Command)) throw new HubException("Puste polecenie.");
            lock (_s)
                if (_s.User(p.ToUserId) == null) throw new HubException("Nie znaleziono odbiorcy.");
            await Clients.Group(Group(p.ToUserId)).SendAsync("ReceiveCommand", json);
        }

        public void HbMessage(string type, string json)
        {
            lock (_s)
                Me.LastHeartBeat = DateTime.UtcNow;
        }
    }
}
