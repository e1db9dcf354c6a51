/*
 * Holds counts of unread messages and notifications and a recommenderIsSelected flag, along with
 * an ErrorInfo subtype and a ResponseCode string.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetUnreadMessagesResponse
    {
        /// <summary>
        /// Initializes a new instance of the GetUnreadMessagesResponse class.
        /// </summary>
        public GetUnreadMessagesResponse()
        {
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetUnreadMessagesResponse class.
        /// </summary>
        public GetUnreadMessagesResponse(int? unreadMessages = default(int?), int? unreadNotifications = default(int?), bool? recommenderIsSelected = default(bool?), GetUnreadMessagesResponseErrorInfo errorInfo = default(GetUnreadMessagesResponseErrorInfo), string responseCode = default(string))
        {
            // unreadMessages and unreadNotifications are adjacent int? parameters, so named
            // arguments keep the two counts from being swapped.
            UnreadMessages = unreadMessages;
            UnreadNotifications = unreadNotifications;
            RecommenderIsSelected = recommenderIsSelected;
            ErrorInfo = errorInfo;
            ResponseCode = responseCode;
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Because the type is int?, a count stays null when the JSON omits it, and callers can
        /// tell that apart from an explicit 0.
        /// </summary>
        [JsonProperty(PropertyName = "unreadMessages")]
        public int? UnreadMessages { get; set; }
        [JsonProperty(PropertyName = "unreadNotifications")]
        public int? UnreadNotifications { get; set; }
        /// <summary>
        /// RecommenderIsSelected is likewise null, not false, when its key is missing.
        /// </summary>
        [JsonProperty(PropertyName = "recommenderIsSelected")]
        public bool? RecommenderIsSelected { get; set; }
        [JsonProperty(PropertyName = "errorInfo")]
        public GetUnreadMessagesResponseErrorInfo ErrorInfo { get; set; }
        [JsonProperty(PropertyName = "responseCode")]
        public string ResponseCode { get; set; }
    }
}
