// Stand-in for the Hi service's ticket operations: buying (billing answers unpaid), my tickets,
// an offer's tickets, hand-over, checks at the door, acceptance and ratings.
using LorraLia.Hi.WebService.Models;

namespace HiService
{
    public static partial class Api
    {
        // VerifyTicket's TicketState (the app's TicketStateMessage.TicketStateEnum): Created = 0 (the guest
        // is named: the host accepts), Assigned = 1 (not yet named: the host names the holder, then
        // accepts), Accepted = 2 (the guest confirms the use).
        const int VerifyCreated = 0, VerifyAssigned = 1, VerifyAccepted = 2;

        static void MapTickets(WebApplication app, State s)
        {
            Op<BuyTicketRequest, BuyTicketResponse>(app, s, Logged("TicketBuyTicket"), (r, me) =>
            {
                var o = Found(s.Offers.FirstOrDefault(x => x.Id == r.OfferId && x.Published), "wydarzenie");
                Check(o.Basic.StampTo > DateTime.UtcNow, "To wydarzenie już się zakończyło.", "OfferFinished");
                Check(o.UserId != me.Id, "Nie możesz kupić biletu na własne wydarzenie.", "OwnOffer");
                Check(r.Amount is >= 1 and <= 99, "Liczba biletów musi być od 1 do 99.");
                Check(Sold(s, o.Id) + r.Amount <= (o.Basic.Count ?? 0), "Brak wystarczającej liczby wolnych biletów.", "NoFreeTickets");
                var free = (o.Basic.Price ?? 0) == 0;
                var state = !free ? TicketStates.WaitingForPayment : o.Basic.AutomaticApproval == true ? TicketStates.Accepted : TicketStates.WaitingForAccept;
                var ids = new List<long>();
                for (var i = 0; i < r.Amount; i++)
                {
                    var t = new Ticket { Id = s.NewId(), OfferId = o.Id, UserId = me.Id, BuyUserId = me.Id, StateId = state, BuyStamp = DateTime.UtcNow };
                    s.Tickets.Add(t);
                    ids.Add(t.Id);
                }
                if (free)
                    return new BuyTicketResponse { IsCorrect = true, Description = state == TicketStates.Accepted ? "Bilety są Twoje." : "Bilety czekają na akceptację organizatora." };
                return new BuyTicketResponse
                {
                    IsCorrect = false,
                    Link = PaymentLink(s, "tickets " + string.Join(",", ids)),
                    Description = $"Bilety zarezerwowane, do zapłaty {(o.Basic.Price ?? 0) * r.Amount:0.00} zł.",
                };
            });

            Op<PayForTicketRequest, PayForTicketResponse>(app, s, Logged("TicketPayForTicket"), (r, me) =>
            {
                var t = MyTicket(s, me, r.TicketId, buyerToo: true);
                Check(t.StateId == TicketStates.WaitingForPayment, "Ten bilet nie czeka na płatność.", "NotWaitingForPayment");
                return new PayForTicketResponse { IsCorrect = false, Link = PaymentLink(s, "ticket " + t.Id), Description = "Bilet czeka na płatność." };
            });

            Op<GetNextTicketsPageRequest, GetNextTicketsPageResponse>(app, s, Logged("TicketGetNextTicketsPage"), (r, me) => new GetNextTicketsPageResponse
            {
                Tickets = Page(s.Tickets.Where(t => t.UserId == me.Id || t.BuyUserId == me.Id).OrderByDescending(t => t.BuyStamp), t => t.Id, r.ExceptTicketsId)
                    .Select(t => TicketView(s, t, r.DeviceStruct)).ToList()
            });

            Op<GetTicketsByOfferRequest, GetTicketsByOfferResponse>(app, s, Logged("TicketGetTicketsByOffer"), (r, me) =>
            {
                var o = MyOffer(s, me, r.OfferId);
                return new GetTicketsByOfferResponse
                {
                    Tickets = Page(s.Tickets.Where(t => t.OfferId == o.Id).OrderBy(t => t.BuyStamp), t => t.Id, r.ExceptTicketsId)
                        .Select(t => TicketView(s, t, r.DeviceStruct)).ToList()
                };
            });

            Op<GetTicketRequest, GetTicketResponse>(app, s, Logged("TicketGetTicket"), (r, me) =>
            {
                var t = Found(s.Tickets.FirstOrDefault(x => x.Id == r.TicketId), "bilet");
                Check(t.UserId == me.Id || t.BuyUserId == me.Id || OwnerOf(s, t) == me.Id, "To nie jest Twój bilet.", "NotOwner");
                return new GetTicketResponse { Ticket = As<GetTicketResponseTicket>(TicketView(s, t, r.DeviceStruct)) };
            });

            // The holder names himself as the ticket's guest.
            Op<SetTicketForMeRequest, DefaultResponse>(app, s, Logged("TicketSetTicketForMe"), (r, me) =>
            {
                var t = MyTicket(s, me, r.TicketId);
                Check(!t.IsSelectedUser, "Bilet jest już przypisany.", "AlreadySelected");
                t.IsSelectedUser = true;
                return new DefaultResponse();
            });

            // The host, at the door, names the ticket's current holder as its guest.
            Op<SetTicketForCurrentUserRequest, DefaultResponse>(app, s, Logged("TicketSetTicketForCurrentUser"), (r, me) =>
            {
                var t = HostTicket(s, me, r.TicketId);
                t.IsSelectedUser = true;
                return new DefaultResponse();
            });

            Op<StartTransferRequest, DefaultResponse>(app, s, Logged("TicketStartTransfer"), (r, me) =>
            {
                var t = MyTicket(s, me, r.TicketId);
                Check(t.StateId != TicketStates.Rejected && t.UsedStamp == null, "Tego biletu nie można przekazać.", "CannotTransfer");
                t.TransferStart = DateTime.UtcNow;
                return new DefaultResponse();
            });

            // True while fromUserId holds the ticket and has started handing it over in the last minute.
            Op<CheckTransferRequest, CheckTransferResponse>(app, s, Logged("TicketCheckTransfer"), (r, me) =>
            {
                var t = s.Tickets.FirstOrDefault(x => x.Id == r.TicketId);
                return new CheckTransferResponse
                {
                    Result = t != null && t.UserId == r.FromUserId && r.FromUserId != me.Id && t.TransferStart > DateTime.UtcNow.AddMinutes(-1)
                };
            });

            Op<FinishTransferRequest, DefaultResponse>(app, s, Logged("TicketFinishTransfer"), (r, me) =>
            {
                var t = MyTicket(s, me, r.TicketId);
                Check(t.TransferStart > DateTime.UtcNow.AddMinutes(-5), "Przekazanie biletu nie zostało rozpoczęte albo wygasło.", "TransferExpired");
                var to = Found(s.User(r.ToUserId ?? 0), "użytkownik");
                Check(to != me, "Nie możesz przekazać biletu samemu sobie.");
                (t.UserId, t.IsSelectedUser, t.TransferStart) = (to.Id, true, null);
                return new DefaultResponse();
            });

            Op<VerifyTicketRequest, VerifyTicketResponse>(app, s, Logged("TicketVerifyTicket"), (r, me) =>
            {
                var t = s.Tickets.FirstOrDefault(x => x.Id == r.TicketId);
                string result = t == null ? "Nie znaleziono biletu."
                    : OwnerOf(s, t) != me.Id ? "To nie jest bilet na Twoje wydarzenie."
                    : t.UserId != r.TicketOwnerId ? "Bilet należy do innej osoby."
                    : t.UsedStamp != null ? "Bilet został już wykorzystany."
                    : t.StateId == TicketStates.Rejected ? "Bilet został odrzucony."
                    : t.StateId == TicketStates.WaitingForPayment ? "Bilet nie został opłacony."
                    : null;
                if (result != null)
                    return new VerifyTicketResponse { Result = result };
                return new VerifyTicketResponse { TicketState = t.StateId == TicketStates.Accepted ? VerifyAccepted : t.IsSelectedUser ? VerifyCreated : VerifyAssigned };
            });

            Op<AuthorizeTicketRequest, AuthorizeTicketResponse>(app, s, Logged("TicketAuthorizeTicket"), (r, me) =>
            {
                var t = HostTicket(s, me, r.TicketId);
                var resp = new AuthorizeTicketResponse { IsCorrect = true, BuyUserId = t.BuyUserId, OfferTitle = s.Offers.First(o => o.Id == t.OfferId).Basic.Name };
                Check(t.StateId != TicketStates.Rejected, "Bilet został już odrzucony.", "TicketRejected");
                if (r.Decision != true)
                {
                    Check(t.UsedStamp == null, "Bilet został już wykorzystany.", "TicketUsed");
                    (t.StateId, t.RejectedInformation) = (TicketStates.Rejected, string.IsNullOrWhiteSpace(r.Reason) ? "Odrzucony przez organizatora." : r.Reason.Trim());
                }
                else if (t.StateId == TicketStates.WaitingForPayment)
                    (resp.IsCorrect, resp.Link, resp.Description) = (false, PaymentLink(s, "ticket " + t.Id), "Bilet nie został opłacony.");
                else
                    t.StateId = TicketStates.Accepted;
                return resp;
            });

            Op<UseTicketRequest, DefaultResponse>(app, s, Logged("TicketUseTicket"), (r, me) =>
            {
                var t = MyTicket(s, me, r.TicketId);
                Check(t.StateId == TicketStates.Accepted, "Bilet nie został zaakceptowany.", "NotAccepted");
                Check(t.UsedStamp == null, "Bilet został już wykorzystany.", "TicketUsed");
                t.UsedStamp = DateTime.UtcNow;
                return new DefaultResponse();
            });

            Op<GetTicketFeedbackRequest, GetTicketFeedbackResponse>(app, s, Logged("TicketGetTicketFeedback"), (r, me) =>
            {
                RateDto rate(bool asHost) => s.Rates.FirstOrDefault(x => x.OfferTicketId == r.TicketId && x.RateAsHost == asHost && x.IsDeleted != true);
                return new GetTicketFeedbackResponse
                {
                    OfferOwnerComment = As<GetTicketFeedbackResponseOfferOwnerComment>(rate(true) is { } h ? RateView(s, h) : null),
                    UserComment = As<GetTicketFeedbackResponseUserComment>(rate(false) is { } g ? RateView(s, g) : null),
                };
            });

            // The guest rates the host, or the host rates the guest, once per ticket.
            Op<SendFeedbackRequest, DefaultResponse>(app, s, Logged("TicketSendFeedback"), (r, me) =>
            {
                var d = Found(r.RateDto, "ocena");
                var t = Found(s.Tickets.FirstOrDefault(x => x.Id == d.OfferTicketId), "bilet");
                var o = s.Offers.First(x => x.Id == t.OfferId);
                var asHost = o.UserId == me.Id;
                Check(asHost || t.UserId == me.Id, "Możesz ocenić tylko swój bilet.", "NotOwner");
                Check(t.StateId == TicketStates.Accepted, "Można ocenić tylko zaakceptowany bilet.", "NotAccepted");
                Check((d.PositiveRate == true) != (d.NegativeRate == true), "Wybierz ocenę pozytywną albo negatywną.");
                Check(!RatedBy(s, t, asHost), "Ten bilet został już oceniony.", "AlreadyRated");
                var rated = asHost ? t.UserId : o.UserId;
                s.Rates.Add(new RateDto
                {
                    RateId = s.NewId(), OfferTicketId = t.Id, OfferId = o.Id, RatedUserId = rated, RatingUserId = me.Id, PositiveRate = d.PositiveRate == true,
                    NegativeRate = d.NegativeRate == true, IsDeleted = false, Description = d.Description, RateAsHost = asHost, CreateStamp = DateTime.UtcNow,
                });
                s.Notify(rated, me.Id, 3, o.Basic.Name + " - masz nowy %x%", o.Id, t.Id);
                return new DefaultResponse();
            });

            Op<SendAnswerToFeedbackRequest, DefaultResponse>(app, s, Logged("TicketSendAnswerToFeedback"), (r, me) =>
            {
                var rate = Found(s.Rates.FirstOrDefault(x => x.RateId == r.RateId && x.IsDeleted != true), "ocena");
                Check(rate.RatedUserId == me.Id, "Możesz odpowiedzieć tylko na ocenę o sobie.", "NotOwner");
                Check(!string.IsNullOrWhiteSpace(r.Answer), "Wpisz odpowiedź.");
                Check(rate.Answer == null, "Już odpowiedziałeś na tę ocenę.", "AlreadyAnswered");
                rate.Answer = r.Answer.Trim();
                s.Notify(rate.RatingUserId.Value, me.Id, 8, "Odpowiedź na Twój %x%", rate.OfferId, rate.OfferTicketId);
                return new DefaultResponse();
            });
        }

        static long OwnerOf(State s, Ticket t) => s.Offers.First(o => o.Id == t.OfferId).UserId;

        // A ticket the caller holds (or, with buyerToo, bought).
        static Ticket MyTicket(State s, User me, long? ticketId, bool buyerToo = false)
        {
            var t = Found(s.Tickets.FirstOrDefault(x => x.Id == ticketId), "bilet");
            Check(t.UserId == me.Id || buyerToo && t.BuyUserId == me.Id, "To nie jest Twój bilet.", "NotOwner");
            return t;
        }

        // A ticket for one of the caller's offers.
        static Ticket HostTicket(State s, User me, long? ticketId)
        {
            var t = Found(s.Tickets.FirstOrDefault(x => x.Id == ticketId), "bilet");
            Check(OwnerOf(s, t) == me.Id, "To nie jest bilet na Twoje wydarzenie.", "NotOwner");
            return t;
        }

        static TicketDto TicketView(State s, Ticket t, DeviceStruct device)
        {
            var o = s.Offers.First(x => x.Id == t.OfferId);
            var b = o.Basic;
            var guestRate = s.Rates.FirstOrDefault(x => x.OfferTicketId == t.Id && x.RateAsHost == false && x.IsDeleted != true);
            return new TicketDto
            {
                Id = t.Id, OfferId = o.Id, UserId = t.UserId, BuyUserId = t.BuyUserId, IsSelectedUser = t.IsSelectedUser, OfferOwnerId = o.UserId,
                UserPositiveRate = s.PositiveRates(t.UserId), UserNegativeRate = s.NegativeRates(t.UserId), OfferTitle = b.Name, Description = b.Description,
                CityName = s.Cities.FirstOrDefault(c => c.Id == o.Map.CityId)?.Name, HashTag = b.Hashtags, PlaceInformation = o.Map.Information, Price = b.Price,
                Range = Distance(device?.Location?.Lat, device?.Location?.Lon, o.Map.Lat, o.Map.Lon),
                RegionName = s.Regions.FirstOrDefault(x => x.Id == o.Map.CityRegionId)?.Name, Street = o.Map.Street,
                IsRatedByGuest = guestRate != null, IsRatedByHost = RatedBy(s, t, true), IsAnsweredByHost = guestRate?.Answer != null,
                RateByGuest = guestRate?.PositiveRate, RateDescriptionByGuest = guestRate?.Description, RateStampByGuest = guestRate?.CreateStamp,
                IsAccepted = t.StateId == TicketStates.Accepted, RejectedInformation = t.RejectedInformation, StateId = t.StateId,
                StartStamp = b.StampFrom, EndStamp = b.StampTo, BuyStamp = t.BuyStamp, UsedStamp = t.UsedStamp,
            };
        }
    }
}
