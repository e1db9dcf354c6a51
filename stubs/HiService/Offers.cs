// Stand-in for the Hi service's offer operations: the public list, one offer, my offers (drafts,
// data, images, place, publish, back to draft, delete) and a user's offers as host or guest.
using LorraLia.Hi.WebService.Models;

namespace HiService
{
    public static partial class Api
    {
        static void MapOffers(WebApplication app, State s)
        {
            Op<GetCitesRequest, GetCitesResponse>(app, s, "PublicService/GetCites", r => new GetCitesResponse { Cites = s.Cities });
            Op<GetDresscodesRequest, GetDresscodesResponse>(app, s, "PublicService/GetDresscodes", r => new GetDresscodesResponse { Dresscodes = s.Dresscodes });
            Op<GetRegionsRequest, GetRegionsResponse>(app, s, "PublicService/GetRegions", r => new GetRegionsResponse
            {
                Regions = s.Regions.Where(x => x.CityId == r.CityId).Select(x => new RegionDto { Id = x.Id, Name = x.Name }).ToList()
            });

            // Published offers that have not ended, filtered; AllOffers (the map) asks for every match at once.
            Op<GetNextPageRequest, GetNextPageResponse>(app, s, "PublicService/OfferGetNextPage", r =>
            {
                var f = r.OffersFilter ?? new GetNextPageRequestOffersFilter();
                var q = s.Offers.Where(o => o.Published && o.Basic.StampTo > DateTime.UtcNow);
                if (f.OfferTypes?.Count > 0) q = q.Where(o => f.OfferTypes.Contains(o.Basic.OfferTypeId));
                foreach (var p in f.OfferProperty ?? new List<string>())
                    q = q.Where(o => p switch
                    {
                        "AutomaticApproval" => o.Basic.AutomaticApproval == true,
                        "OwnAlcohol" => o.Basic.OwnAlcohol == true,
                        "Majority" => o.Basic.Majority == true,
                        _ => true,
                    });
                if (!string.IsNullOrWhiteSpace(f.OfferTitle)) q = q.Where(o => o.Basic.Name?.Contains(f.OfferTitle.Trim(), StringComparison.OrdinalIgnoreCase) == true);
                if (f.MinPrice != null) q = q.Where(o => (o.Basic.Price ?? 0) >= f.MinPrice);
                if (f.MaxPrice != null) q = q.Where(o => (o.Basic.Price ?? 0) <= f.MaxPrice);
                if (f.MinLat != null && f.MaxLat != null && f.MinLon != null && f.MaxLon != null)
                    q = q.Where(o => o.Map.Lat >= f.MinLat && o.Map.Lat <= f.MaxLat && o.Map.Lon >= f.MinLon && o.Map.Lon <= f.MaxLon);
                var page = Page(q.OrderBy(o => o.Basic.StampFrom), o => o.Id, r.ExceptOfferId, f.AllOffers == true ? int.MaxValue : PageSize);
                return new GetNextPageResponse { Offers = page.Select(o => ListItem(s, o)).ToList() };
            });

            Op<GetNextPageRequest, GetNextPageResponse>(app, s, Logged("MyOfferGetMyPublicOfferNextPage"), (r, me) => new GetNextPageResponse
            {
                Offers = Page(s.Offers.Where(o => o.UserId == me.Id && o.Published).OrderByDescending(o => o.Basic.StampFrom), o => o.Id, r.ExceptOfferId)
                    .Select(o => ListItem(s, o)).ToList()
            });

            Op<GetNextPageRequest, GetNextPageResponse>(app, s, Logged("MyOfferGetMyWIPOfferNextPage"), (r, me) => new GetNextPageResponse
            {
                Offers = Page(s.Offers.Where(o => o.UserId == me.Id && !o.Deleted && o.Basic.IsPublish != true).OrderByDescending(o => o.Id), o => o.Id, r.ExceptOfferId)
                    .Select(o => ListItem(s, o)).ToList()
            });

            Op<AddOfferRequest, AddOfferResponse>(app, s, Logged("MyOfferAddOffer"), (r, me) =>
            {
                var n = Found(r.NewOffer, "nowe wydarzenie");
                Check(!string.IsNullOrWhiteSpace(n.Name), "Podaj nazwę wydarzenia.");
                Check(n.Price == null || n.Price >= 0, "Cena nie może być ujemna.");
                Check(s.OfferTypes.ContainsKey(n.OfferTypeId ?? 0), "Nieznany rodzaj wydarzenia.");
                var offer = new Offer { UserId = me.Id, Basic = new OfferEditBasicDto { Id = s.NewId(), IsPublish = false, Name = n.Name.Trim(), Price = n.Price ?? 0, OfferTypeId = n.OfferTypeId ?? 0 } };
                offer.Map.OfferId = offer.Id;
                s.Offers.Add(offer);
                return new AddOfferResponse { OfferId = offer.Id };
            });

            Op<GetMyOfferBasicRequest, GetMyOfferBasicResponse>(app, s, Logged("MyOfferGetMyOfferBasic"),
                (r, me) => new GetMyOfferBasicResponse { Offer = As<GetMyOfferBasicResponseOffer>(MyOffer(s, me, r.OfferId).Basic) });

            Op<SaveMyOfferBasicRequest, SaveMyOfferBasicResponse>(app, s, Logged("MyOfferSaveMyOfferBasic"), (r, me) =>
            {
                var d = Found(r.Offer, "dane wydarzenia");
                var o = MyOffer(s, me, d.Id);
                Check(o.Basic.IsPublish != true, "Opublikowanego wydarzenia nie można zmieniać.", "OfferIsPublished");
                Check(!string.IsNullOrWhiteSpace(d.Name), "Podaj nazwę wydarzenia.");
                Check(d.Price == null || d.Price >= 0, "Cena nie może być ujemna.");
                Check(d.Count == null || d.Count >= 0, "Liczba biletów nie może być ujemna.");
                Check(d.StampFrom == null || d.StampTo == null || d.StampFrom < d.StampTo, "Wydarzenie musi kończyć się po rozpoczęciu.");
                Check(d.OfferTypeId == null || s.OfferTypes.ContainsKey(d.OfferTypeId.Value), "Nieznany rodzaj wydarzenia.");
                Check(d.DresscodeId == null || s.Dresscodes.Any(x => x.Id == d.DresscodeId), "Nieznany dress code.");
                o.Basic = As<OfferEditBasicDto>(d);
                (o.Basic.Id, o.Basic.IsPublish) = (o.Id, false);
                return new SaveMyOfferBasicResponse { OfferId = o.Id };
            });

            // Any published offer's images may be read; a draft's only by its owner.
            Op<GetMyOfferImageRequest, GetMyOfferImageResponse>(app, s, Logged("MyOfferGetMyOfferImage"), r =>
            {
                var o = Found(s.Offers.FirstOrDefault(x => x.Id == r.OfferId && !x.Deleted), "wydarzenie");
                Check(o.Published || MeOrNull(s, r)?.Id == o.UserId, "To wydarzenie nie jest opublikowane.", "NotFound");
                return new GetMyOfferImageResponse { ImageId = r.ImageId, ImageBase64 = o.Images.GetValueOrDefault(r.ImageId ?? -1) };
            });

            Op<SaveMyOfferImageRequest, DefaultResponse>(app, s, Logged("MyOfferSaveMyOfferImage"), (r, me) =>
            {
                var o = MyOffer(s, me, r.OfferId);
                Check(r.ImageId is >= 0 and <= 9, "Numer zdjęcia musi być od 0 do 9.");
                if (string.IsNullOrEmpty(r.ImageBase64))
                    o.Images.Remove(r.ImageId.Value);
                else
                {
                    Check(IsBase64(r.ImageBase64), "Zdjęcie nie jest poprawnie zakodowane.");
                    o.Images[r.ImageId.Value] = r.ImageBase64;
                }
                return new DefaultResponse();
            });

            Op<GetMyOfferMapRequest, GetMyOfferMapResponse>(app, s, Logged("MyOfferGetMyOfferMap"),
                (r, me) => new GetMyOfferMapResponse { Offer = As<GetMyOfferMapResponseOffer>(MyOffer(s, me, r.OfferId).Map) });

            Op<SaveMyOfferMapRequest, DefaultResponse>(app, s, Logged("MyOfferSaveMyOfferMap"), (r, me) =>
            {
                var m = Found(r.Offer, "miejsce wydarzenia");
                var o = MyOffer(s, me, m.OfferId);
                Check(o.Basic.IsPublish != true, "Opublikowanego wydarzenia nie można zmieniać.", "OfferIsPublished");
                Check(m.CityId == null || s.Cities.Any(c => c.Id == m.CityId), "Nieznane miasto.");
                Check(m.CityRegionId == null || s.Regions.Any(x => x.Id == m.CityRegionId && x.CityId == m.CityId), "Ta dzielnica nie należy do wybranego miasta.");
                Check((m.Lat is null or (>= -90 and <= 90)) && (m.Lon is null or (>= -180 and <= 180)), "Nieprawidłowe współrzędne.");
                o.Map = As<OfferEditMapDto>(m);
                o.Map.OfferId = o.Id;
                return new DefaultResponse();
            });

            Op<PublishMyOfferRequest, PublishMyOfferResponse>(app, s, Logged("MyOfferPublishMyOffer"), (r, me) =>
            {
                var o = MyOffer(s, me, r.OfferId);
                var b = o.Basic;
                Check(b.IsPublish != true, "Wydarzenie jest już opublikowane.", "OfferIsPublished");
                Check(!string.IsNullOrWhiteSpace(b.Name) && b.StampFrom != null && b.StampTo != null, "Uzupełnij nazwę i termin wydarzenia.", "OfferIncomplete");
                Check(b.StampTo > DateTime.UtcNow, "Wydarzenie już się zakończyło.", "OfferIncomplete");
                Check(b.Count > 0, "Podaj liczbę biletów.", "OfferIncomplete");
                Check(o.Map.CityId != null && o.Map.Lat != null && o.Map.Lon != null, "Wskaż miejsce wydarzenia.", "OfferIncomplete");
                b.IsPublish = true;
                var followers = s.Users.Where(u => u.Following.Contains(me.Id)).Select(u => (long?)u.Id).ToList();
                foreach (var f in followers)
                    s.Notify(f.Value, me.Id, 4, "%x%opublikował(a) nowe wydarzenie: ", o.Id);
                return new PublishMyOfferResponse { UsersLookingAtMe = followers };
            });

            Op<BackToWipMyOfferRequest, DefaultResponse>(app, s, Logged("MyOfferBackToWipMyOffer"), (r, me) =>
            {
                var o = MyOffer(s, me, r.OfferId);
                Check(!s.Tickets.Any(t => t.OfferId == o.Id && t.StateId != TicketStates.Rejected), "Wydarzenie ma już sprzedane bilety.", "OfferHasTickets");
                o.Basic.IsPublish = false;
                return new DefaultResponse();
            });

            Op<DeleteMyOfferRequest, DefaultResponse>(app, s, Logged("MyOfferDeleteMyOffer"), (r, me) =>
            {
                var o = MyOffer(s, me, r.OfferId);
                Check(!s.Tickets.Any(t => t.OfferId == o.Id && t.StateId != TicketStates.Rejected), "Wydarzenie ma już sprzedane bilety.", "OfferHasTickets");
                o.Deleted = true;
                return new DefaultResponse();
            });

            Op<GetOfferRequest, GetOfferResponse>(app, s, Logged("OfferGetOffer"), r =>
            {
                var me = MeOrNull(s, r);
                var o = Found(s.Offers.FirstOrDefault(x => x.Id == r.OfferId && !x.Deleted), "wydarzenie");
                Check(o.Published || me?.Id == o.UserId, "To wydarzenie nie jest opublikowane.", "NotFound");
                var b = o.Basic;
                var guests = b.VisibilityGuestListForOthers == true || me?.Id == o.UserId
                    ? s.Tickets.Where(t => t.OfferId == o.Id && t.StateId == TicketStates.Accepted).Select(t => t.UserId).Distinct().Select(id => s.Basic(s.User(id))).ToList()
                    : new List<UserBasicDto>();
                return new GetOfferResponse
                {
                    Offer = new GetOfferResponseOffer
                    {
                        Id = o.Id, User = As<OfferDtoUser>(s.Basic(s.User(o.UserId))), Name = b.Name, Description = b.Description, Price = b.Price,
                        StampFrom = b.StampFrom, StampTo = b.StampTo, City = s.Cities.FirstOrDefault(c => c.Id == o.Map.CityId)?.Name,
                        Region = s.Regions.FirstOrDefault(x => x.Id == o.Map.CityRegionId)?.Name, Street = o.Map.Street, PlaceInformation = o.Map.Information,
                        Lat = o.Map.Lat, Lon = o.Map.Lon, AllTickets = b.Count ?? 0, SoldTickets = Sold(s, o.Id), UsersList = guests, Hashtags = b.Hashtags,
                        Dresscode = b.IsDresscode == true ? s.Dresscodes.FirstOrDefault(d => d.Id == b.DresscodeId)?.Name : null,
                        OwnAlcohol = b.OwnAlcohol, AutomaticApproval = b.AutomaticApproval, Majority = b.Majority, Animals = b.Animals, Insurance = b.Insurance,
                        VerifiedAccount = b.VerifiedAccount, Protection = b.Protection, AnonymousTicket = b.AnonymousTicket, OfferTypeId = b.OfferTypeId,
                    }
                };
            });

            Op<GetNextPageOfferDtoRequest, GetNextPageOfferDtoResponse>(app, s, Logged("OfferGetNextPageOfferDtoAsHost"), (r, me) => new GetNextPageOfferDtoResponse
            {
                Offers = Page(s.Offers.Where(o => o.UserId == r.UserId && o.Published).OrderByDescending(o => o.Basic.StampFrom), o => o.Id, r.ExceptOfferId)
                    .Select(o => BasicOffer(s, o, o.UserId)).ToList()
            });

            Op<GetNextPageOfferDtoRequest, GetNextPageOfferDtoResponse>(app, s, Logged("OfferGetNextPageOfferDtoAsGuest"), (r, me) =>
            {
                var visited = s.Tickets.Where(t => t.UserId == r.UserId && t.StateId == TicketStates.Accepted).Select(t => t.OfferId).ToHashSet();
                return new GetNextPageOfferDtoResponse
                {
                    Offers = Page(s.Offers.Where(o => visited.Contains(o.Id) && !o.Deleted).OrderByDescending(o => o.Basic.StampFrom), o => o.Id, r.ExceptOfferId)
                        .Select(o => BasicOffer(s, o, r.UserId ?? 0)).ToList()
                };
            });
        }

        static Offer MyOffer(State s, User me, long? offerId)
        {
            var o = Found(s.Offers.FirstOrDefault(x => x.Id == offerId && !x.Deleted), "wydarzenie");
            Check(o.UserId == me.Id, "To nie jest Twoje wydarzenie.", "NotOwner");
            return o;
        }

        static int Sold(State s, long offerId) => s.Tickets.Count(t => t.OfferId == offerId && t.StateId != TicketStates.Rejected);

        static bool RatedBy(State s, Ticket t, bool asHost) => s.Rates.Any(x => x.OfferTicketId == t.Id && x.RateAsHost == asHost && x.IsDeleted != true);

        static OfferListItemDto ListItem(State s, Offer o)
        {
            var b = o.Basic;
            var owner = s.User(o.UserId);
            var tickets = s.Tickets.Where(t => t.OfferId == o.Id).ToList();
            return new OfferListItemDto
            {
                Id = o.Id, UserId = o.UserId, StampFrom = b.StampFrom, StampTo = b.StampTo, Name = b.Name, Description = b.Description, Hashtags = b.Hashtags,
                IsPublic = o.Published, Price = b.Price, City = s.Cities.FirstOrDefault(c => c.Id == o.Map.CityId)?.Name, CityId = o.Map.CityId,
                Lat = o.Map.Lat ?? 0, Lon = o.Map.Lon ?? 0, UserName = owner?.Name, PositiveRate = s.PositiveRates(o.UserId), NegativeRate = s.NegativeRates(o.UserId),
                BirthDate = owner?.BirthDate, MaxTickets = b.Count ?? 0, SoldTickets = Sold(s, o.Id), OfferTypeId = b.OfferTypeId,
                WaitingToAccept = tickets.Count(t => t.StateId == TicketStates.WaitingForAccept),
                WaitingToOpinion = b.StampTo < DateTime.UtcNow ? tickets.Count(t => t.StateId == TicketStates.Accepted && !RatedBy(s, t, true)) : 0,
            };
        }

        // An offer with the rates that ratedUser got for it.
        static OfferBasicDto BasicOffer(State s, Offer o, long ratedUser) => new OfferBasicDto
        {
            Id = o.Id, Name = o.Basic.Name, Date = o.Basic.StampFrom ?? DateTime.UtcNow, OfferOwnerId = o.UserId,
            PositiveRate = s.Rates.Count(x => x.OfferId == o.Id && x.RatedUserId == ratedUser && x.PositiveRate == true && x.IsDeleted != true),
            NegativeRate = s.Rates.Count(x => x.OfferId == o.Id && x.RatedUserId == ratedUser && x.NegativeRate == true && x.IsDeleted != true),
        };

        static bool IsBase64(string text) => Convert.TryFromBase64String(text, new byte[text.Length], out _);
    }
}
