using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Registration result, where a null ErrorInfo or ResponseCode means the service sent none.
    /// </summary>
    public class RegisterUserResponse
    {
        /// <summary>
        /// Initializes a new instance of the RegisterUserResponse class.
        /// </summary>
        public RegisterUserResponse() { }

        /// <summary>
        /// Initializes a new instance of the RegisterUserResponse class.
        /// </summary>
        public RegisterUserResponse(string message = default(string), RegisterUserResponseErrorInfo errorInfo = default(RegisterUserResponseErrorInfo), string responseCode = default(string))
        {
            Message = message;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public RegisterUserResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}
