namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUserPhotoRequest
    /// </summary>
    public partial class GetUserPhotoRequest
    {
        /// <summary>
        /// Initializes a new instance of the GetUserPhotoRequest class.
        /// </summary>
        public GetUserPhotoRequest()
        {
          // Newtonsoft.Json builds the object through this constructor and then sets properties,
          // so CustomInit here sees every property null.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUserPhotoRequest class.
        /// </summary>
        public GetUserPhotoRequest(GetUserPhotoRequestUserLoginToken userLoginToken = default(GetUserPhotoRequestUserLoginToken), long? userId = default(long?), string secretHash = default(string), GetUserPhotoRequestDeviceStruct deviceStruct = default(GetUserPhotoRequestDeviceStruct))
        {
            UserLoginToken = userLoginToken;
            UserId = userId;
            SecretHash = secretHash;
            DeviceStruct = deviceStruct;
            // CustomInit runs after all four assignments, so any default it sets can replace a
            // null argument.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Nested token type specific to this request; JSON key "userLoginToken" must match the
        /// service contract exactly.
        /// </summary>
        [JsonProperty(PropertyName = "userLoginToken")]
        public GetUserPhotoRequestUserLoginToken UserLoginToken { get; set; }

        /// <summary>
        /// Nullable, so a null UserId is written as JSON null rather than 0 unless the serializer
        /// settings ignore nulls.
        /// </summary>
        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        [JsonProperty(PropertyName = "secretHash")]
        public string SecretHash { get; set; }

        [JsonProperty(PropertyName = "deviceStruct")]
        public GetUserPhotoRequestDeviceStruct DeviceStruct { get; set; }

    }
}
