/*
 * Assembles a ticket purchase request: an offer id, an amount, the login token, a secret hash and
 * device data, each mapped to a camelCase JSON name. The first constructor widens offerId and
 * amount to nullable values that always hold something. It converts the token only when one is
 * given and copies the device fields into a request-specific object. The optional-argument
 * constructor stores what it receives.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class BuyTicketRequest
    {
        /// <summary>
        /// amount is an int stored unchanged with no range check, so 0 or a negative number is sent
        /// as given. deviceStruct must be non-null, or the last line throws NullReferenceException.
        /// </summary>
        public BuyTicketRequest(UserLoginToken userLoginToken, long offerId, int amount, string secretHash, DeviceStruct deviceStruct)
        {
            if(userLoginToken != null) {
                this.UserLoginToken = new BuyTicketRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            OfferId = offerId;
            SecretHash = secretHash;
            Amount = amount;
            this.DeviceStruct = new BuyTicketRequestDeviceStruct() {AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location};
        }

        /// <summary>
        /// Initializes a new instance of the BuyTicketRequest class.
        /// </summary>
        public BuyTicketRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BuyTicketRequest class.
        /// </summary>
        public BuyTicketRequest(BuyTicketRequestUserLoginToken userLoginToken = default(BuyTicketRequestUserLoginToken), long? offerId = default(long?), int? amount = default(int?), string secretHash = default(string), BuyTicketRequestDeviceStruct deviceStruct = default(BuyTicketRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            OfferId = offerId;
            Amount = amount;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public BuyTicketRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "offerId")]
        public long? OfferId { get; set; }

        /// <summary>
        /// int? so the optional-argument constructor can omit it. An omitted amount serializes as
        /// null, not 0, which keeps "not given" distinct from zero.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public int? Amount { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public BuyTicketRequestDeviceStruct DeviceStruct { get; set; }
    }
}
