/*
 * Carries an offer inside an offer lookup reply as its own named subtype of OfferDto, adding no
 * members of its own. Both constructors end in the CustomInit hook. The full constructor first
 * hands its 27 arguments to the OfferDto constructor, so the hook runs on an object that is
 * already populated.
 */
namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetOfferResponseOffer : OfferDto
    {
        /// <summary>
        /// Initializes a new instance of the GetOfferResponseOffer class.
        /// </summary>
        public GetOfferResponseOffer()
        {
            // A call to new GetOfferResponseOffer() with no arguments binds here rather than to
            // the all-optional overload, because C# prefers the candidate that omits no optional
            // parameters.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetOfferResponseOffer class.
        /// </summary>
        public GetOfferResponseOffer(long? id = default(long?), OfferDtoUser user = default(OfferDtoUser), string name = default(string), string description = default(string), double? price = default(double?), System.DateTime? stampFrom = default(System.DateTime?), System.DateTime? stampTo = default(System.DateTime?), string city = default(string), string region = default(string), string street = default(string), string placeInformation = default(string), double? lat = default(double?), double? lon = default(double?), int? allTickets = default(int?), int? soldTickets = default(int?), System.Collections.Generic.IList<UserBasicDto> usersList = default(System.Collections.Generic.IList<UserBasicDto>), string hashtags = default(string), string dresscode = default(string), bool? ownAlcohol = default(bool?), bool? automaticApproval = default(bool?), bool? majority = default(bool?), bool? animals = default(bool?), bool? insurance = default(bool?), bool? verifiedAccount = default(bool?), bool? protection = default(bool?), bool? anonymousTicket = default(bool?), int? offerTypeId = default(int?))
            : base(id, user, name, description, price, stampFrom, stampTo, city, region, street, placeInformation, lat, lon, allTickets, soldTickets, usersList, hashtags, dresscode, ownAlcohol, automaticApproval, majority, animals, insurance, verifiedAccount, protection, anonymousTicket, offerTypeId)
        {
            // Arguments reach the base by position only. Eight bool? flags from ownAlcohol to
            // anonymousTicket sit side by side, as do lat and lon, so reordering either list still
            // compiles but puts values into the wrong properties.
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();
    }
}
