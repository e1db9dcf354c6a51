/*
 * Reply to a ticket verification, carrying a result string, an optional numeric ticket state,
 * error details and a response code. Each property maps to a fixed camelCase JSON key, and the
 * constructor copies its arguments without checks.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class VerifyTicketResponse
    {
        public VerifyTicketResponse()
        {
        }

        public VerifyTicketResponse(string result = default, int? ticketState = default, VerifyTicketResponseErrorInfo errorInfo = default,
            string @responseCode = default)
        {
            Result = result;
            TicketState = ticketState;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        [JsonProperty(PropertyName = "result")]
        public string Result { get; set; }

        /// <summary>
        /// TicketState is an int? with no mapping here, so a null means the key was absent or null
        /// in the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "ticketState")]
        public int? TicketState { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public VerifyTicketResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}
