/*
 * Carries the ticket returned by a single-ticket lookup as a TicketDto subtype with no members of
 * its own. The full constructor forwards all 30 ticket fields unchanged to TicketDto and then
 * calls CustomInit, so any hook logic sees the inherited properties already set. Json.NET instead
 * uses the parameterless constructor and fills those properties from the JSON.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetTicketResponseTicket : TicketDto
    {
        /// <summary>
        /// Initializes a new instance of the GetTicketResponseTicket class.
        /// </summary>
        public GetTicketResponseTicket()
        {
            // Every property keeps its default here, which for the nullable fields means null
            // until the JSON supplies a value.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetTicketResponseTicket class.
        /// </summary>
        public GetTicketResponseTicket(long? id = default(long?), long? offerId = default(long?), long? userId = default(long?), long? buyUserId = default(long?), bool? isSelectedUser = default(bool?), long? offerOwnerId = default(long?), int? userPositiveRate = default(int?), int? userNegativeRate = default(int?), string offerTitle = default(string), string description = default(string), string cityName = default(string), string hashTag = default(string), string placeInformation = default(string), double? price = default(double?), double? range = default(double?), string regionName = default(string), string street = default(string), bool? isRatedByGuest = default(bool?), bool? isRatedByHost = default(bool?), bool? isAnsweredByHost = default(bool?), bool? rateByGuest = default(bool?), string rateDescriptionByGuest = default(string), System.DateTime? rateStampByGuest = default(System.DateTime?), bool? isAccepted = default(bool?), string rejectedInformation = default(string), int? stateId = default(int?), System.DateTime? startStamp = default(System.DateTime?), System.DateTime? endStamp = default(System.DateTime?), System.DateTime? buyStamp = default(System.DateTime?), System.DateTime? usedStamp = default(System.DateTime?))
            : base(id, offerId, userId, buyUserId, isSelectedUser, offerOwnerId, userPositiveRate, userNegativeRate, offerTitle, description, cityName, hashTag, placeInformation, price, range, regionName, street, isRatedByGuest, isRatedByHost, isAnsweredByHost, rateByGuest, rateDescriptionByGuest, rateStampByGuest, isAccepted, rejectedInformation, stateId, startStamp, endStamp, buyStamp, usedStamp)
        {
            // Forwarding goes by position only. The four DateTime? stamps from startStamp to
            // usedStamp and the bool? run from isRatedByGuest to rateByGuest are each the same
            // type, so a reordering compiles without error while putting values in the wrong
            // places.
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();
    }
}
