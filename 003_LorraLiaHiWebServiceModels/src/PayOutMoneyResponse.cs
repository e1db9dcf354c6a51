/*
 * Receives the service's reply to a money payout: a balance value, typed error details and a
 * response code string, each read from its JSON key.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    public class PayOutMoneyResponse
    {
        /// <summary>
        /// Initializes a new instance of the PayOutMoneyResponse class.
        /// </summary>
        public PayOutMoneyResponse() { }

        /// <summary>
        /// Initializes a new instance of the PayOutMoneyResponse class.
        /// </summary>
        public PayOutMoneyResponse(double? balanceToReturnMoney = default(double?), PayOutMoneyResponseErrorInfo errorInfo = default(PayOutMoneyResponseErrorInfo), string responseCode = default(string))
        {
            // The constructor copies its three optional arguments into the properties.
            BalanceToReturnMoney = balanceToReturnMoney;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
        }

        /// <summary>
        /// BalanceToReturnMoney is a double?, so a missing key yields null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "balanceToReturnMoney")]
        public double? BalanceToReturnMoney { get; set; }

        [JsonProperty(PropertyName = "errorInfo")]
        public PayOutMoneyResponseErrorInfo ErrorInfo { get; set; }

        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }

    }
}
