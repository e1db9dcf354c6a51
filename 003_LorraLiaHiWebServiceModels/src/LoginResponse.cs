namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// LoginResponse
    /// </summary>
    public partial class LoginResponse
    {
        /// <summary>
        /// Initializes a new instance of the LoginResponse class.
        /// </summary>
        public LoginResponse()
        {
          // Serializer entry point; Token and UserId stay null on a failed login.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LoginResponse class.
        /// </summary>
        public LoginResponse(string token = default(string), long? userId = default(long?), LoginResponseErrorInfo errorInfo = default(LoginResponseErrorInfo), string responseCode = default(string))
        {
            Token = token;
            UserId = userId;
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
        /// Session token used later as the userToken of the UserLoginToken types; null when the
        /// login fails.
        /// </summary>
        [JsonProperty(PropertyName = "token")]
        public string Token { get; set; }

        /// <summary>
        /// Pairs with Token; both go into the later UserLoginToken objects.
        /// </summary>
        [JsonProperty(PropertyName = "userId")]
        public long? UserId { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public LoginResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
