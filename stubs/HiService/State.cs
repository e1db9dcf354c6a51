// Stand-in for the Hi service's data store: everything is kept in memory, started from seed.json.
using LorraLia.Hi.WebService.Models;
using Newtonsoft.Json;

namespace HiService
{
    public class User
    {
        public long Id;
        public string Email, Phone, Password, FirstName, LastName, Nick, Sex, City, PostCode, Street, Photo, LanguageKey = "pl-PL";
        public bool PhoneConfirmed;
        public DateTime? BirthDate;
        public double? Lat, Lon;
        public string UrlToTikTok, UrlToInstagram, UrlToFacebook, Description;
        public double Balance, BalanceToReturn;
        public List<BalanceDetailDto> BalanceHistory = new();
        public bool PaymentByBalance, PaymentByOnline;
        public long? DepositCardId;
        public List<CardInfo> Cards = new();
        public HashSet<long> Following = new();
        public long? RecommendedBy;
        public bool RecommenderSelected;
        public bool PushOn = true, SoundOn = true, InAppOn = true;
        public int? DeleteAfterDays;
        public DateTime? LastHeartBeat;
        [JsonIgnore] public HashSet<string> Tokens = new();
        // A pending SMS code: for a new phone number, or (Recovery) for a new password.
        [JsonIgnore] public string SmsCode, SmsPhone;
        [JsonIgnore] public bool SmsForRecovery;
        [JsonIgnore] public DateTime SmsStamp;

        public string Name => Nick ?? $"{FirstName} {LastName}".Trim();
    }

    public class Offer
    {
        public long UserId;
        public int DaysFromNow;   // seed only: the start day, counted from the server's start
        public bool Deleted;
        public OfferEditBasicDto Basic = new();
        public OfferEditMapDto Map = new();
        public Dictionary<int, string> Images = new();
        public long Id => Basic.Id ?? 0;
        public bool Published => Basic.IsPublish == true && !Deleted;
    }

    public static class TicketStates
    {
        public const int Accepted = 1, Rejected = 2, WaitingForPayment = 3, WaitingForAccept = 4;
    }

    public class Ticket
    {
        public long Id, OfferId, UserId, BuyUserId;
        public int StateId;
        public bool IsSelectedUser;
        public DateTime BuyStamp;
        public DateTime? UsedStamp, TransferStart;
        public string RejectedInformation;
    }

    public class Chat
    {
        public long Id, UserA, UserB;
        public HashSet<long> Muted = new(), Hidden = new();
        public Dictionary<long, DateTime> ClearedAt = new();
        public long Other(long me) => me == UserA ? UserB : UserA;
        public bool Has(long user) => user == UserA || user == UserB;
    }

    public class Message
    {
        public long Id, ChatId, SenderId;
        public int TypeId;   // 1 text, 2 file
        public string Text, FileBase64, FileExtension;
        public DateTime Stamp;
        public bool Received, Deleted;
    }

    public class Region
    {
        public int Id, CityId;
        public string Name;
    }

    public class State
    {
        public List<User> Users = new();
        public List<Offer> Offers = new();
        public List<Ticket> Tickets = new();
        public List<RateDto> Rates = new();
        public List<NotificationListItemDto> Notifications = new();
        public List<Chat> Chats = new();
        public List<Message> Messages = new();
        public List<CheckBoxDto> Consents = new();
        public List<CityDto> Cities = new();
        public List<Region> Regions = new();
        public List<DresscodeDto> Dresscodes = new();
        public Dictionary<int, string> OfferTypes = new();
        // Named base64 pictures; users' Photo and offers' Images name them in the seed file.
        public Dictionary<string, string> Pictures = new();
        public long LastId = 1000;
        [JsonIgnore] public string BaseAddress;

        public long NewId() => ++LastId;

        public static State Load(string path)
        {
            var s = JsonConvert.DeserializeObject<State>(File.ReadAllText(path));
            foreach (var u in s.Users)
                u.Photo = u.Photo == null ? null : s.Pictures[u.Photo];
            foreach (var o in s.Offers)
            {
                o.Images = o.Images.ToDictionary(i => i.Key, i => s.Pictures[i.Value]);
                o.Basic.StampFrom = DateTime.UtcNow.Date.AddDays(o.DaysFromNow).AddHours(18);
                o.Basic.StampTo = o.Basic.StampFrom.Value.AddHours(6);
                o.Map.OfferId = o.Id;
            }
            return s;
        }

        public User User(long id) => Users.FirstOrDefault(u => u.Id == id);

        public User FindUser(string emailOrPhone)
        {
            var text = emailOrPhone?.Trim() ?? "";
            var digits = Api.Digits(text);
            return Users.FirstOrDefault(u => string.Equals(u.Email, text, StringComparison.OrdinalIgnoreCase)
                || (digits.Length >= 9 && u.Phone != null && Api.Digits(u.Phone).EndsWith(digits[^9..])));
        }

        public int PositiveRates(long userId) => Rates.Count(r => r.RatedUserId == userId && r.PositiveRate == true && r.IsDeleted != true);
        public int NegativeRates(long userId) => Rates.Count(r => r.RatedUserId == userId && r.NegativeRate == true && r.IsDeleted != true);

        public UserBasicDto Basic(User u) => new UserBasicDto(u.Id, u.FirstName, u.LastName, u.Nick, PositiveRates(u.Id), NegativeRates(u.Id), u.BirthDate);

        public void Notify(long recipient, long sender, int typeId, string message, long? offerId = null, long? ticketId = null)
        {
            var from = User(sender);
            Notifications.Add(new NotificationListItemDto(NewId(), recipient, sender, from?.Nick, from?.BirthDate, typeId, message, ticketId, offerId,
                offerId == null ? null : Offers.First(o => o.Id == offerId).Basic.Name, DateTime.UtcNow, null));
        }
    }
}
