using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// Result of password recovery. IsEmail is nullable, so null is distinct from false.
    /// </summary>
    public class RecoverPasswordResponse
    {
        /// <summary>
        /// Initializes a new instance of the RecoverPasswordResponse class.
        /// </summary>
        public RecoverPasswordResponse() { }

        /// <summary>
        /// Initializes a new instance of the RecoverPasswordResponse class.
        /// </summary>
        public RecoverPasswordResponse(bool? isEmail = default(bool?), RecoverPasswordResponseErrorInfo errorInfo = default(RecoverPasswordResponseErrorInfo), string responseCode = default(string))
        {
            IsEmail = isEmail;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        [JsonProperty(PropertyName = "isEmail")]
        public bool? IsEmail { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public RecoverPasswordResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
