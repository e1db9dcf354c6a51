/*
 * Builds the JSON body for adding a card: a login token, the card details, a secret hash and
 * device data, each written by Newtonsoft.Json under the camelCase name in its attribute. The
 * first constructor converts the app-side UserLoginToken, CardInfo and DeviceStruct objects into
 * this request's own nested types. The other two constructors let a deserializer or a caller set
 * the properties directly.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;

    public class AddCardRequest
    {
        /// <summary>
        /// cardInfo and deviceStruct are read without a null check, so passing null for either
        /// throws NullReferenceException. A null userLoginToken is allowed and leaves
        /// UserLoginToken null.
        /// </summary>
        public AddCardRequest(UserLoginToken userLoginToken, CardInfo cardInfo, string secretHash, DeviceStruct deviceStruct)
        {
            // CardInfo is filled first, copying all ten fields by name, so a null cardInfo fails
            // before any other property is set.
            this.CardInfo = new AddCardRequestCardInfo() {CardId = cardInfo.CardId, FirstName = cardInfo.FirstName, LastName = cardInfo.LastName, Name = cardInfo.Name, CardCvv = cardInfo.CardCvv, CardNumber = cardInfo.CardNumber, CardValidMc = cardInfo.CardValidMc, CardValidYear = cardInfo.CardValidYear, Status = cardInfo.Status, IsEnabled = cardInfo.IsEnabled};
            if(userLoginToken != null) {
                this.UserLoginToken = new AddCardRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }

            SecretHash = secretHash;
            this.DeviceStruct = new AddCardRequestDeviceStruct() {AppVersion = deviceStruct.AppVersion, DeviceInfo = deviceStruct.DeviceInfo, DeviceIp = deviceStruct.DeviceIp, DeviceName = deviceStruct.DeviceName, DeviceOs = deviceStruct.DeviceOs, Location = deviceStruct.Location};
        }

        /// <summary>
        /// Initializes a new instance of the AddCardRequest class.
        /// </summary>
        public AddCardRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddCardRequest class.
        /// </summary>
        public AddCardRequest(AddCardRequestUserLoginToken userLoginToken = default(AddCardRequestUserLoginToken), AddCardRequestCardInfo cardInfo = default(AddCardRequestCardInfo), string secretHash = default(string), AddCardRequestDeviceStruct deviceStruct = default(AddCardRequestDeviceStruct))
        {
            // A bare new AddCardRequest() binds to the parameterless constructor, so this one runs
            // only when at least one argument is given. Any omitted argument stays null.
            this.UserLoginToken = userLoginToken;
            this.CardInfo = cardInfo;
            SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Under Newtonsoft's default settings, a property left null is written as JSON null rather
        /// than left out.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public AddCardRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "cardInfo")]
        public AddCardRequestCardInfo CardInfo { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public AddCardRequestDeviceStruct DeviceStruct { get; set; }
    }
}
