/*
 * Carries one page of TicketDto items plus an error object and a response code. Newtonsoft.Json
 * binds each one to the lowercase-first key in its JsonProperty attribute.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextTicketsPageResponse
    /// </summary>
    public partial class GetNextTicketsPageResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetNextTicketsPageResponse
        /// class.
        /// </summary>
        public GetNextTicketsPageResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetNextTicketsPageResponse
        /// class.
        /// </summary>
        public GetNextTicketsPageResponse(IList<TicketDto> tickets = default(IList<TicketDto>), GetNextTicketsPageResponseErrorInfo errorInfo = default(GetNextTicketsPageResponseErrorInfo), string responseCode = default(string))
        {
            // All parameters default to null, so any subset can be passed by name. For example,
            // new GetNextTicketsPageResponse(responseCode: code) leaves Tickets and ErrorInfo
            // null.
            Tickets = tickets;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        [JsonProperty(PropertyName = "tickets")]
        public IList<TicketDto> Tickets { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetNextTicketsPageResponseErrorInfo ErrorInfo { get; set; }

        /// <summary>
        /// Kept as text. Nothing in this class parses or compares it.
        /// </summary>
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}
