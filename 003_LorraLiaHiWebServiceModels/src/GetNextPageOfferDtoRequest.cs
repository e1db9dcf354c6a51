/*
 * Request model naming a user id, a list of offer ids to leave out, a login token, a hash and
 * device details, serialized by Newtonsoft. The first constructor converts each app-side input
 * into this request's own types. It wraps plain ids as long? and copies the device fields into a
 * new object. The other constructors assign values as given or leave everything null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Linq;
    using System.Collections.Generic;


    public class GetNextPageOfferDtoRequest
    {
        /// <summary>
        /// This method initialize the GetNextPageOfferDtoRequest data structure to be used
        /// as request.
        /// </summary>
        public GetNextPageOfferDtoRequest(UserLoginToken userLoginToken, long userId, List<long> exceptOfferId, string secretHash, DeviceStruct deviceStruct)
        {
            // A null token leaves UserLoginToken null. Otherwise UserId, UserToken and LanguageKey
            // are copied into a new token.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetNextPageOfferDtoRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            // The long userId is widened to long?, so it is never null after this constructor.
            this.UserId = userId;
            // exceptOfferId must not be null, because Select throws ArgumentNullException. Each id
            // is wrapped as long?, so [3, 7] becomes a new list [3, 7] that is independent of the
            // caller's list.
            this.ExceptOfferId = exceptOfferId.Select(o => new long? (o)).ToList();
            this.SecretHash = secretHash;
            // deviceStruct must not be null. Its six members are copied one by one into a new
            // request-specific device object.
            this.DeviceStruct =  new GetNextPageOfferDtoRequestDeviceStruct()
            {

                   AppVersion = deviceStruct.AppVersion,
                DeviceInfo = deviceStruct.DeviceInfo,
                DeviceIp = deviceStruct.DeviceIp,
                DeviceName = deviceStruct.DeviceName,
                DeviceOs = deviceStruct.DeviceOs,
                Location = deviceStruct.Location

            };

        }

        /// <summary>
        /// new GetNextPageOfferDtoRequest() resolves here, leaving all five properties null.
        /// </summary>
        public GetNextPageOfferDtoRequest()
        {
        }

        /// <summary>
        /// Stores each argument as given, with no copying of the list or device object.
        /// </summary>
        public GetNextPageOfferDtoRequest(GetNextPageOfferDtoRequestUserLoginToken userLoginToken = default(GetNextPageOfferDtoRequestUserLoginToken), long? userId = default(long?), IList<long?> exceptOfferId = default(IList<long?>), string secretHash = default(string), GetNextPageOfferDtoRequestDeviceStruct deviceStruct = default(GetNextPageOfferDtoRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.UserId = userId;
            this.ExceptOfferId = exceptOfferId;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetNextPageOfferDtoRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        /// <summary>
        /// The list holds long? so the all-optional constructor can pass null items, while the
        /// first constructor never produces any.
        /// </summary>
        [JsonProperty(PropertyName = "exceptOfferId")]
        public IList<long?> ExceptOfferId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetNextPageOfferDtoRequestDeviceStruct DeviceStruct { get; set; }
    }
}
