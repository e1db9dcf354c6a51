/*
 * Carries the result of a balance call as a plain data holder that Newtonsoft.Json reads and
 * writes through the JsonProperty names below. No member checks its values, so a reply may carry
 * both numbers and an ErrorInfo, or neither.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetMyBalanceResponse
    /// </summary>
    public partial class GetMyBalanceResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetMyBalanceResponse class.
        /// </summary>
        public GetMyBalanceResponse() { }

        /// <summary>
        /// Initializes a new instance of the GetMyBalanceResponse class.
        /// </summary>
        public GetMyBalanceResponse(double? balance = default(double?), double? balanceToReturn = default(double?), GetMyBalanceResponseErrorInfo errorInfo = default(GetMyBalanceResponseErrorInfo), string responseCode = default(string))
        {
            // Each argument is stored as given. Every parameter defaults to null, so calling this
            // constructor with no arguments gives the same object as the parameterless one.
            Balance = balance;
            BalanceToReturn = balanceToReturn;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        [JsonProperty(PropertyName = "balance")]
        public double? Balance { get; set; }

        /// <summary>
        /// A double? rather than a double, so a reply without "balanceToReturn" stays null instead
        /// of reading as 0.
        /// </summary>
        [JsonProperty(PropertyName = "balanceToReturn")]
        public double? BalanceToReturn { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public GetMyBalanceResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}
