using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// A consent checkbox with optional link text and URL. The JSON key "isRequied" must keep
    /// exactly that spelling to match the payload.
    /// </summary>
    public class CheckBoxDto
    {
        /// <summary>
        /// Initializes a new instance of the CheckBoxDto class.
        /// </summary>
        public CheckBoxDto()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CheckBoxDto class.
        /// </summary>
        public CheckBoxDto(int? id = default(int?), bool? isRequied = default(bool?), string text = default(string), string urlText = default(string), string url = default(string))
        {
            // Plain assignment. A null IsRequied is not treated as false here.
            Id = id;
            IsRequied = isRequied;
            Text = text;
            UrlText = urlText;
            Url = url;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "isRequied")]
        public bool? IsRequied { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "urlText")]
        public string UrlText { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }
    }
}
