namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUserProfileResponse
    /// </summary>
    public partial class GetUserProfileResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetUserProfileResponse class.
        /// </summary>
        public GetUserProfileResponse()
        {
          // Deserialization path; MyProfileData is null until the serializer assigns it.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUserProfileResponse class.
        /// </summary>
        public GetUserProfileResponse(GetUserProfileResponseMyProfileData myProfileData = default(GetUserProfileResponseMyProfileData), GetUserProfileResponseErrorInfo errorInfo = default(GetUserProfileResponseErrorInfo), string responseCode = default(string))
        {
            MyProfileData = myProfileData;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            // CustomInit runs after all three assignments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Null when the response carries only an error; check ErrorInfo or ResponseCode before
        /// reading profile fields.
        /// </summary>
        [JsonProperty(PropertyName = "myProfileData")]
        public GetUserProfileResponseMyProfileData MyProfileData { get; set; }

        /// <summary>
        /// Key "errorInfo" is shared by every response model in this set, so error handling can be
        /// written once against ErrorInfo.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetUserProfileResponseErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// Text code for the result, present alongside ErrorInfo.
        /// </summary>
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
