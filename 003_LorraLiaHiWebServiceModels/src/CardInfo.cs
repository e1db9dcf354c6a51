using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Card data shared by requests and replies. The card number and CVV are strings, which keeps
    /// any leading zeros. The expiry year and the CardValidMc field are nullable ints with no range
    /// checks.
    /// </summary>
    public class CardInfo
    {
        /// <summary>
        /// Initializes a new instance of the CardInfo class.
        /// </summary>
        public CardInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CardInfo class.
        /// </summary>
        public CardInfo(long? cardId = default(long?), string firstName = default(string), string lastName = default(string), string name = default(string), string cardNumber = default(string), int? cardValidYear = default(int?), int? cardValidMc = default(int?), string cardCvv = default(string), string status = default(string), bool? isEnabled = default(bool?))
        {
            // Plain assignment with no validation of the number, expiry or CVV. Values are stored
            // exactly as given.
            CardId = cardId;
            FirstName = firstName;
            LastName = lastName;
            Name = name;
            CardNumber = cardNumber;
            CardValidYear = cardValidYear;
            CardValidMc = cardValidMc;
            CardCvv = cardCvv;
            Status = status;
            IsEnabled = isEnabled;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "cardId")]
        public long? CardId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "cardNumber")]
        public string CardNumber { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "cardValidYear")]
        public int? CardValidYear { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "cardValidMc")]
        public int? CardValidMc { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "cardCvv")]
        public string CardCvv { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "isEnabled")]
        public bool? IsEnabled { get; set; }
    }
}
