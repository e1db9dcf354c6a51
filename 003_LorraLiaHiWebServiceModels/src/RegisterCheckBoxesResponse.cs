/*
 * Receives the service's reply when registration checkboxes are requested: a message, a list of
 * CheckBoxDto entries, typed error details and a response code string.
 */
using System.Collections;
using Microsoft.Rest;
using LorraLia.Hi.WebService.Models;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class RegisterCheckBoxesResponse
    {
        /// <summary>
        /// Initializes a new instance of the RegisterCheckBoxesResponse class.
        /// </summary>
        public RegisterCheckBoxesResponse() { }

        /// <summary>
        /// Initializes a new instance of the RegisterCheckBoxesResponse class.
        /// </summary>
        public RegisterCheckBoxesResponse(string message = default(string), System.Collections.Generic.IList<CheckBoxDto> checkBoxes = default(System.Collections.Generic.IList<CheckBoxDto>), RegisterCheckBoxesResponseErrorInfo errorInfo = default(RegisterCheckBoxesResponseErrorInfo), string responseCode = default(string))
        {
            Message = message;
            // The constructor stores the list reference it is given without copying it.
            CheckBoxes = checkBoxes;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        /// <summary>
        /// A null list and an empty list are different results here. A missing key gives null.
        /// </summary>
        [JsonProperty(PropertyName = "checkBoxes")]
        public System.Collections.Generic.IList<CheckBoxDto> CheckBoxes { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public RegisterCheckBoxesResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
