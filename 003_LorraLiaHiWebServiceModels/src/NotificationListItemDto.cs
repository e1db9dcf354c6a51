/*
 * Describes one notification entry as a JSON data object. It holds sender and recipient ids, the
 * sender's nick and birth date, a type id, message text, optional ticket and offer references, and
 * creation and visit stamps. Every property is nullable or a string, so an unset field stays null
 * rather than becoming zero or a default date. The constructors only assign values and then call
 * CustomInit, and nothing here checks that the fields agree with one another.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// NotificationListItemDto
    /// </summary>
    public partial class NotificationListItemDto
    {
        /// <summary>
        /// Initializes a new instance of the NotificationListItemDto class.
        /// </summary>
        public NotificationListItemDto()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the NotificationListItemDto class.
        /// </summary>
        public NotificationListItemDto(long? id = default(long?), long? recipientUserId = default(long?), long? senderUserId = default(long?), string senderUserNick = default(string), System.DateTime? senderUserBirthDate = default(System.DateTime?), int? notificationTypeId = default(int?), string message = default(string), long? ticketId = default(long?), long? offerId = default(long?), string offerName = default(string), System.DateTime? createStamp = default(System.DateTime?), System.DateTime? visitStamp = default(System.DateTime?))
        {
            // All twelve parameters are optional, so a caller can build a partial item by naming
            // only the fields it has. For example, passing id and message leaves the other ten
            // null.
            Id = id;
            RecipientUserId = recipientUserId;
            SenderUserId = senderUserId;
            SenderUserNick = senderUserNick;
            SenderUserBirthDate = senderUserBirthDate;
            NotificationTypeId = notificationTypeId;
            Message = message;
            TicketId = ticketId;
            OfferId = offerId;
            OfferName = offerName;
            CreateStamp = createStamp;
            VisitStamp = visitStamp;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "id")]
        public long? Id { get; set; }

        [JsonProperty(PropertyName = "recipientUserId")]
        public long? RecipientUserId { get; set; }

        [JsonProperty(PropertyName = "senderUserId")]
        public long? SenderUserId { get; set; }

        [JsonProperty(PropertyName = "senderUserNick")]
        public string SenderUserNick { get; set; }

        [JsonProperty(PropertyName = "senderUserBirthDate")]
        public System.DateTime? SenderUserBirthDate { get; set; }

        /// <summary>
        /// Held as a raw int? id, and this class gives the number no meaning of its own.
        /// </summary>
        [JsonProperty(PropertyName = "notificationTypeId")]
        public int? NotificationTypeId { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "ticketId")]
        public long? TicketId { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        [JsonProperty(PropertyName = "offerName")]
        public string OfferName { get; set; }

        [JsonProperty(PropertyName = "createStamp")]
        public System.DateTime? CreateStamp { get; set; }

        /// <summary>
        /// Kept separate from CreateStamp and may stay null while CreateStamp is set. This class
        /// does not order the two stamps.
        /// </summary>
        [JsonProperty(PropertyName = "visitStamp")]
        public System.DateTime? VisitStamp { get; set; }

    }
}
