// Stand-in for the Hi service's remaining operations: chat settings, notifications, favorites
// (whom I follow and who follows me) and recommendations.
using LorraLia.Hi.WebService.Models;

namespace HiService
{
    public static partial class Api
    {
        static readonly int?[] DeleteAfterDaysChoices = { null, 60, 30, 20, 10, 7, 6, 5, 4, 3, 2, 1 };

        static void MapOther(WebApplication app, State s)
        {
            Op<GetChatSettingsRequest, GetChatSettingsResponse>(app, s, Logged("UserLoginGetChatSettings"), (r, me) => new GetChatSettingsResponse
            {
                NotificationPushIsEnabled = me.PushOn, SoundOnNotificationPushIsEnabled = me.SoundOn, ShowNotificationInAppIsEnabled = me.InAppOn,
                DeleteMessagesAfterDays = me.DeleteAfterDays,
            });

            Op<SetChatSettingsRequest, SetChatSettingsResponse>(app, s, Logged("UserLoginSetChatSettings"), (r, me) =>
            {
                Check(DeleteAfterDaysChoices.Contains(r.DeleteMessagesAfterDays), "Nieprawidłowa liczba dni.");
                (me.PushOn, me.SoundOn, me.InAppOn, me.DeleteAfterDays) = (r.NotificationPushIsEnabled == true,
                    r.SoundOnNotificationPushIsEnabled == true, r.ShowNotificationInAppIsEnabled == true, r.DeleteMessagesAfterDays);
                return new SetChatSettingsResponse();
            });

            // The next page, newest first; a notification counts as seen once it has been sent.
            Op<GetNotificationNextPageRequest, GetNotificationNextPageResponse>(app, s, Logged("UserLoginGetNotificationNextPage"), (r, me) =>
            {
                var page = Page(s.Notifications.Where(n => n.RecipientUserId == me.Id).OrderByDescending(n => n.CreateStamp), n => n.Id.Value, r.ExceptNotificationId);
                var resp = new GetNotificationNextPageResponse { Notifications = page.Select(n => As<NotificationListItemDto>(n)).ToList() };
                foreach (var n in page)
                    n.VisitStamp ??= DateTime.UtcNow;
                return resp;
            });

            // myFavoriteUsers true: the users I follow; false: the users who follow me.
            Op<GetFavoriteUsersRequest, GetFavoriteUsersResponse>(app, s, Logged("GetFavoriteUsers"), (r, me) => new GetFavoriteUsersResponse
            {
                Users = Page(s.Users.Where(u => r.MyFavoriteUsers == true ? me.Following.Contains(u.Id) : u.Following.Contains(me.Id)), u => u.Id, r.ExceptUserId, 20)
                    .Select(s.Basic).ToList()
            });

            // Who recommended the app to me, named once; null means nobody.
            Op<SetRecommendationRequest, DefaultResponse>(app, s, Logged("UserLoginSetRecommendation"), (r, me) =>
            {
                Check(!me.RecommenderSelected, "Osoba polecająca została już wskazana.", "RecommenderSelected");
                if (r.UserId != null)
                {
                    var by = Found(s.User(r.UserId.Value), "użytkownik");
                    Check(by != me, "Nie możesz polecić aplikacji samemu sobie.");
                    Check(by.RecommendedBy != me.Id, "Ta osoba została polecona przez Ciebie.");
                    me.RecommendedBy = by.Id;
                }
                me.RecommenderSelected = true;
                return new DefaultResponse();
            });

            Op<GetRecommendationRequest, GetRecommendationResponse>(app, s, Logged("UserLoginGetRecommendation"), (r, me) => new GetRecommendationResponse
            {
                RecommendedBy = me.RecommendedBy == null ? null : As<GetRecommendationResponseRecommendedBy>(s.Basic(s.User(me.RecommendedBy.Value))),
                RecommendedTo = s.Users.Where(u => u.RecommendedBy == me.Id).Select(s.Basic).ToList(),
            });
        }
    }
}
