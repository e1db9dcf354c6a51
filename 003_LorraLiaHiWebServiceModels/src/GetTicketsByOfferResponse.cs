namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetTicketsByOfferResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetTicketsByOfferResponse class.
        /// </summary>
        public GetTicketsByOfferResponse()
        {
            // Tickets starts null, not as an empty list.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetTicketsByOfferResponse class.
        /// </summary>
        public GetTicketsByOfferResponse(System.Collections.Generic.IList<TicketDto> tickets = default(System.Collections.Generic.IList<TicketDto>), GetTicketsByOfferResponseErrorInfo errorInfo = default(GetTicketsByOfferResponseErrorInfo), string responseCode = default(string))
        {
            // The list reference is stored without copying. Its items are plain TicketDto, not
            // GetTicketResponseTicket.
            Tickets = tickets;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// A missing key deserializes to null while an empty JSON array gives an empty list.
        /// Callers must handle both.
        /// </summary>
        [JsonProperty(PropertyName = "tickets")]
        public System.Collections.Generic.IList<TicketDto> Tickets { get; set; }
        /// <summary>
        /// Check ErrorInfo and ResponseCode before reading Tickets.
        /// </summary>
        [JsonProperty(PropertyName = "errorInfo")]
        public GetTicketsByOfferResponseErrorInfo ErrorInfo { get; set; }
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}
