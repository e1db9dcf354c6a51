namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetTicketResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetTicketResponse class.
        /// </summary>
        public GetTicketResponse()
        {
            // Ticket starts null until it is set or deserialized.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetTicketResponse class.
        /// </summary>
        public GetTicketResponse(GetTicketResponseTicket ticket = default(GetTicketResponseTicket), GetTicketResponseErrorInfo errorInfo = default(GetTicketResponseErrorInfo), string responseCode = default(string))
        {
            // The ticket is stored as passed, with no copy.
            Ticket = ticket;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// A null Ticket can mean the key was absent; check ErrorInfo and ResponseCode first.
        /// </summary>
        [JsonProperty(PropertyName = "ticket")]
        public GetTicketResponseTicket Ticket { get; set; }
        [JsonProperty(PropertyName = "errorInfo")]
        public GetTicketResponseErrorInfo ErrorInfo { get; set; }
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}
