/*
 * Request model that Newtonsoft turns into JSON under the camelCase names in its attributes. The
 * first constructor converts app-side objects into this request's own nested types: the login
 * token, a plain list of ids to leave out and the device record. The other two constructors only
 * assign what they are given, which suits deserialization or building a request from parts that
 * are already converted. No state is shared between instances.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Linq;
    using System.Collections.Generic;


    public class GetFavoriteUsersRequest
    {
        /// <summary>
        /// This method initialize the GetFavoriteUsersRequest data structure to be used
        /// as request.
        /// </summary>
        public GetFavoriteUsersRequest(UserLoginToken userLoginToken, bool myFavoriteUsers, List<long> exceptUserId, string secretHash, DeviceStruct deviceStruct)
        {
            // A null token leaves UserLoginToken null. Otherwise UserId, UserToken and LanguageKey
            // are copied into a new request-specific token object.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetFavoriteUsersRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            this.SecretHash = secretHash;
            this.MyFavoriteUsers = myFavoriteUsers;
            // exceptUserId must not be null, because Select throws ArgumentNullException on a null
            // source. Each id is wrapped as long?, so [5, 9] becomes a new list [5, 9], and later
            // edits to the caller's list do not reach the request.
            this.ExceptUserId = exceptUserId.Select(o => new long? (o)).ToList();
            // deviceStruct must not be null, since all six members are read from it directly and
            // copied one by one into a new request-specific device object.
            this.DeviceStruct =  new GetFavoriteUsersRequestDeviceStruct()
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
        /// A call to new GetFavoriteUsersRequest() binds here rather than to the all-optional
        /// overload, and every property stays null.
        /// </summary>
        public GetFavoriteUsersRequest()
        {
        }

        /// <summary>
        /// Each argument is assigned as given, with no conversion or null check, and omitted
        /// arguments default to null.
        /// </summary>
        public GetFavoriteUsersRequest(GetFavoriteUsersRequestUserLoginToken userLoginToken = default(GetFavoriteUsersRequestUserLoginToken), bool? myFavoriteUsers = default(bool?), IList<long?> exceptUserId = default(IList<long?>), string secretHash = default(string), GetFavoriteUsersRequestDeviceStruct deviceStruct = default(GetFavoriteUsersRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.MyFavoriteUsers = myFavoriteUsers;
            this.ExceptUserId = exceptUserId;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        /// <summary>
        /// Under default serializer settings, a property left null is still written, as JSON null.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public GetFavoriteUsersRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "myFavoriteUsers")]
        public bool? MyFavoriteUsers { get; set; }

        [JsonProperty(PropertyName = "exceptUserId")]
        public IList<long?> ExceptUserId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetFavoriteUsersRequestDeviceStruct DeviceStruct { get; set; }
    }
}
