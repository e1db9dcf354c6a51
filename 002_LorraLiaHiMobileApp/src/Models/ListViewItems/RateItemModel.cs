/*
 * Flattens a RateDto from the web service into a list-row model. Most nullable DTO values collapse
 * to plain fields through GetValueOrDefault, so a missing value becomes 0, false or the type's
 * default. The birth date and OfferTicketId/OfferId stay nullable. Name is built once here from
 * the rating user's name and age.
 */
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.WebService.Models;
using System;
using System.Collections.Generic;

namespace LorraLia.Hi.MobileApp.Models.ListViewItems
{
    public class RateItemModel
    {
        public long RateId;
        public long? OfferTicketId;
        public long? OfferId;
        public long RatedUserId;
        public long RatingUserId;
        public string RatingUserName;
        public DateTimeOffset? RatingUserBirthDate;
        public int RatingUserPositiveRate;
        public int RatingUserNegativeRate;
        public bool NegativeRate;
        public bool PositiveRate;
        public bool IsDeleted;
        public string Description;
        public string Answer;
        public bool RateAsHost;
        public DateTimeOffset CreateStamp;
        public string OfferTitle;
        public string Name;

        public RateItemModel(RateDto model)
        {
            RateId = model.RateId.GetValueOrDefault();
            OfferTicketId = model.OfferTicketId;
            OfferId = model.OfferId;
            RatedUserId = model.RatedUserId.GetValueOrDefault();
            RatingUserId = model.RatingUserId.GetValueOrDefault();
            RatingUserName = model.RatingUserName;
            // The DateTimeOffset constructor takes its offset from the DateTime's Kind, so a Utc
            // value gets a zero offset and a Local or Unspecified one gets the device's local
            // offset.
            RatingUserBirthDate = model.RatingUserBirthDate is null ? (DateTimeOffset?)null : new DateTimeOffset((DateTime)model.RatingUserBirthDate);
            RatingUserPositiveRate = model.RatingUserPositiveRate.GetValueOrDefault();
            RatingUserNegativeRate = model.RatingUserNegativeRate.GetValueOrDefault();
            NegativeRate = model.NegativeRate.GetValueOrDefault();
            PositiveRate = model.PositiveRate.GetValueOrDefault();
            IsDeleted = model.IsDeleted.GetValueOrDefault();
            Description = model.Description;
            Answer = model.Answer;
            RateAsHost = model.RateAsHost.GetValueOrDefault();
            // A missing CreateStamp becomes default(DateTimeOffset), not null.
            CreateStamp = model.CreateStamp.GetValueOrDefault();
            OfferTitle = model.OfferTitle;
            // With a birth date, Name is the user name, a comma, and Tools.GetAge's result;
            // without one it is just the name, and a null name with a birth date still yields the
            // comma and age.
            Name = model.RatingUserBirthDate is null ? model.RatingUserName : $"{model.RatingUserName}, {Tools.GetAge((DateTime)model.RatingUserBirthDate)}";
        }
    }
}
