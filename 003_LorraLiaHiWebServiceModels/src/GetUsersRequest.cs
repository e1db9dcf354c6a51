using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Request body for a user search. It adds a list of user ids to leave out and an optional name
    /// filter to the usual token, signature and device fields.
    /// </summary>
    public class GetUsersRequest
    {
        /// <summary>
        /// Initializes a new instance of the GetUsersRequest class.
        /// </summary>
        public GetUsersRequest(UserLoginToken userLoginToken, List<long> exceptUsersId, UserFilter userFilter, string secretHash, DeviceStruct deviceStruct)
        {
            // Every argument is optional in this constructor. Each one that is null leaves its
            // property null.
            if (userLoginToken != null)
            {
                UserLoginToken = new GetUsersRequestUserLoginToken(userLoginToken.UserId, userLoginToken.UserToken, userLoginToken.LanguageKey);
            }
            if (exceptUsersId != null)
            {
                // The ids are copied into a new list of nullable longs to match the wire type. For
                // example, [4, 9] becomes [4, 9] typed as long?. Later changes to the caller's
                // list are not seen here. An empty list stays empty and is not turned into null.
                ExceptUserId = exceptUsersId.Select(o => (long?)o).ToList();
            }

            SecretHash = secretHash;
            if (deviceStruct != null)
            {
                // The device details are copied through the base constructor, including Location.
                DeviceStruct = new GetUsersRequestDeviceStruct(deviceStruct);
            }

            if (userFilter != null)
            {
                // Only the Name is carried over from the given filter.
                UserFilter = new GetUsersRequestUserFilter(userFilter);
            }
        }

        /// <summary>
        /// Initializes a new instance of the GetUsersRequest class.
        /// </summary>
        public GetUsersRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetUsersRequest class.
        /// </summary>
        public GetUsersRequest(GetUsersRequestUserLoginToken userLoginToken = default(GetUsersRequestUserLoginToken), IList<long?> exceptUserId = default(IList<long?>), GetUsersRequestUserFilter userFilter = default(GetUsersRequestUserFilter), string secretHash = default(string), GetUsersRequestDeviceStruct deviceStruct = default(GetUsersRequestDeviceStruct))
        {
            // Stores the given objects as they are, without copying, so the caller and the request
            // share the same instances.
            UserLoginToken = userLoginToken;
            ExceptUserId = exceptUserId;
            UserFilter = userFilter;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
        }

        [JsonProperty(PropertyName = "userLoginToken")]
        public GetUsersRequestUserLoginToken UserLoginToken { get; set; }

        [JsonProperty(PropertyName = "exceptUserId")]
        public IList<long?> ExceptUserId { get; set; }

        [JsonProperty(PropertyName = "userFilter")]
        public GetUsersRequestUserFilter UserFilter { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetUsersRequestDeviceStruct DeviceStruct { get; set; }
    }

    /// <summary>
    /// Device type used by the user search. The copy constructor passes all six fields, including
    /// Location, and it throws if the source is null.
    /// </summary>
    public class GetUsersRequestDeviceStruct : DeviceStruct
    {
        /// <summary>
        /// Initializes a new instance of the GetUsersRequestDeviceStruct class.
        /// </summary>
        public GetUsersRequestDeviceStruct(DeviceStruct deviceStruct) : base(deviceStruct.DeviceName, deviceStruct.DeviceIp, deviceStruct.DeviceOs, deviceStruct.DeviceInfo, deviceStruct.AppVersion, deviceStruct.Location)
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetUsersRequestDeviceStruct class.
        /// </summary>
        public GetUsersRequestDeviceStruct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetUsersRequestDeviceStruct class.
        /// </summary>
        public GetUsersRequestDeviceStruct(string deviceName = default(string), string deviceIp = default(string), string deviceOs = default(string), string deviceInfo = default(string), string appVersion = default(string), DeviceStructLocation location = default(DeviceStructLocation))
            : base(deviceName, deviceIp, deviceOs, deviceInfo, appVersion, location)
        {
        }
    }

    /// <summary>
    /// Filter type used by the user search. Copying from a UserFilter keeps only Name, so any other
    /// members of the source are not sent.
    /// </summary>
    public class GetUsersRequestUserFilter : UserFilter
    {
        /// <summary>
        /// Initializes a new instance of the GetUsersRequestUserFilter class.
        /// </summary>

        public GetUsersRequestUserFilter(UserFilter userFilter) : base(userFilter.Name)
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetUsersRequestUserFilter class.
        /// </summary>
        public GetUsersRequestUserFilter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetUsersRequestUserFilter class.
        /// </summary>
        public GetUsersRequestUserFilter(string name = default(string))
            : base(name)
        {
        }
    }
}
