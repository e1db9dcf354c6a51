namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// GetUsersResponse
    /// </summary>
    public partial class GetUsersResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetUsersResponse class.
        /// </summary>
        public GetUsersResponse()
        {
          // Serializer entry point; Users stays null if the JSON omits "users".
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUsersResponse class.
        /// </summary>
        public GetUsersResponse(System.Collections.Generic.IList<UserItemDto> users = default(System.Collections.Generic.IList<UserItemDto>), GetUsersResponseErrorInfo errorInfo = default(GetUsersResponseErrorInfo), string responseCode = default(string))
        {
            Users = users;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            // CustomInit runs after the assignments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// A missing key gives null and an empty array gives an empty list; callers should treat
        /// both as no users.
        /// </summary>
        [JsonProperty(PropertyName = "users")]
        public System.Collections.Generic.IList<UserItemDto> Users { get; set; }

        /// <summary>
        /// Same "errorInfo" contract as the other responses.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetUsersResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
