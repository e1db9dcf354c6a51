/*
 * Request model for a page of tickets. It carries a login token, ticket ids to leave out, a hash
 * and device details, and Newtonsoft writes it as JSON. The first constructor converts app-side
 * inputs: it copies the token, wraps each plain id as long? in a new list and copies the device
 * fields into a new object. The other two constructors assign values as given or leave all
 * properties null.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Newtonsoft.Json;
    using System.Linq;
    using System.Collections.Generic;


    public class GetNextTicketsPageRequest
    {
        /// <summary>
        /// This method initialize the GetNextTicketsPageRequest data structure to be used
        /// as request.
        /// </summary>
        public GetNextTicketsPageRequest(UserLoginToken userLoginToken, List<long> exceptTicketsId, string secretHash, DeviceStruct deviceStruct)
        {
            // A null token leaves UserLoginToken null. Otherwise UserId, UserToken and LanguageKey
            // are copied into a new request-specific token.
            if (userLoginToken != null)
            this.UserLoginToken =  new GetNextTicketsPageRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            // exceptTicketsId must not be null, as Select throws ArgumentNullException. An empty
            // list gives an empty ExceptTicketsId, and [2, 6] gives a new list [2, 6] of long?.
            this.ExceptTicketsId = exceptTicketsId.Select(o => new long? (o)).ToList();
            this.SecretHash = secretHash;
            // deviceStruct must not be null. Its six members are read directly and copied into a
            // new request-specific device object.
            this.DeviceStruct =  new GetNextTicketsPageRequestDeviceStruct()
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
        /// new GetNextTicketsPageRequest() resolves here, so every property stays null.
        /// </summary>
        public GetNextTicketsPageRequest()
        {
        }

        /// <summary>
        /// Stores each argument as given. The list and device object are shared with the caller,
        /// not copied.
        /// </summary>
        public GetNextTicketsPageRequest(GetNextTicketsPageRequestUserLoginToken userLoginToken = default(GetNextTicketsPageRequestUserLoginToken), IList<long?> exceptTicketsId = default(IList<long?>), string secretHash = default(string), GetNextTicketsPageRequestDeviceStruct deviceStruct = default(GetNextTicketsPageRequestDeviceStruct))
        {
            this.UserLoginToken = userLoginToken;
            this.ExceptTicketsId = exceptTicketsId;
            this.SecretHash = secretHash;
            this.DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetNextTicketsPageRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Under default serializer settings, a null list is written as JSON null rather than as an
        /// empty array.
        /// </summary>
        [JsonProperty(PropertyName = "exceptTicketsId")]
        public IList<long?> ExceptTicketsId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetNextTicketsPageRequestDeviceStruct DeviceStruct { get; set; }
    }
}
