namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    /// <summary>
    /// SaveMyOfferBasicRequestOffer
    /// </summary>
    public partial class SaveMyOfferBasicRequestOffer : OfferEditBasicDto
    {
        /// <summary>
        /// Initializes a new instance of the SaveMyOfferBasicRequestOffer
        /// class.
        /// </summary>
        public SaveMyOfferBasicRequestOffer() { }

        /// <summary>
        /// Initializes a new instance of the SaveMyOfferBasicRequestOffer
        /// class.
        /// </summary>
        public SaveMyOfferBasicRequestOffer(long? id = default(long?), bool? isPublish = default(bool?), System.DateTime? stampFrom = default(System.DateTime?), System.DateTime? stampTo = default(System.DateTime?), string name = default(string), string description = default(string), double? price = default(double?), int? count = default(int?), string hashtags = default(string), int? dresscodeId = default(int?), bool? isDresscode = default(bool?), bool? ownAlcohol = default(bool?), bool? automaticApproval = default(bool?), bool? majority = default(bool?), bool? animals = default(bool?), bool? insurance = default(bool?), bool? verifiedAccount = default(bool?), bool? protection = default(bool?), bool? visibilityGuestListForOthers = default(bool?), bool? anonymousTicket = default(bool?), int? offerTypeId = default(int?))
            : base(id, isPublish, stampFrom, stampTo, name, description, price, count, hashtags, dresscodeId, isDresscode, ownAlcohol, automaticApproval, majority, animals, insurance, verifiedAccount, protection, visibilityGuestListForOthers, anonymousTicket, offerTypeId)
        {
        }
    }
}
