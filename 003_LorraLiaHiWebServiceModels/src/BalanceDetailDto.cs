using Newtonsoft.Json;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// One entry of balance history. Value and Balance are doubles, so sums built from them can
    /// carry rounding error. Stamp is nullable and may be missing.
    /// </summary>
    public class BalanceDetailDto
    {
        /// <summary>
        /// Initializes a new instance of the BalanceDetailDto class.
        /// </summary>
        public BalanceDetailDto()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BalanceDetailDto class.
        /// </summary>
        public BalanceDetailDto(DateTime? stamp = default(DateTime?), string title = default(string), double? value = default(double?), double? balance = default(double?))
        {
            // Plain assignment. No relation between Value and Balance is checked here.
            Stamp = stamp;
            Title = title;
            Value = value;
            Balance = balance;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "stamp")]
        public DateTime? Stamp { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public double? Value { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "balance")]
        public double? Balance { get; set; }
    }
}
