// Stand-in for the Hi service's account operations: registration, login, password recovery,
// my account and profile, other users' profiles, follow, ratings and SMS codes.
using LorraLia.Hi.WebService.Models;

namespace HiService
{
    public static partial class Api
    {
        static void MapAccount(WebApplication app, State s)
        {
            Op<RegisterCheckBoxesRequest, RegisterCheckBoxesResponse>(app, s, "UserNoLogin/RegisterCheckBoxes",
                r => new RegisterCheckBoxesResponse { CheckBoxes = s.Consents });

            Op<RegisterUserRequest, RegisterUserResponse>(app, s, "UserNoLogin/Register", r =>
            {
                var email = r.UserEmail?.Trim() ?? "";
                var phone = Digits(r.UserPhoneNumber);
                Check(email.Contains('@') && email.Length > 3, "Podaj poprawny adres e-mail.", "WrongEmail");
                Check(phone.Length >= 9, "Podaj poprawny numer telefonu.", "WrongPhoneNumber");
                Check(!string.IsNullOrEmpty(r.Password), "Podaj hasło.", "WrongPassword");
                Check(r.Password == r.ConfirmPassword, "Hasła nie są takie same.", "PasswordsDiffer");
                var ticked = r.RegulationList ?? new List<int?>();
                Check(s.Consents.Where(c => c.IsRequied == true).All(c => ticked.Contains(c.Id)), "Zaznacz wymagane zgody.", "ConsentsRequired");
                Check(!s.Users.Any(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase)), "Ten adres e-mail jest już zajęty.", "EmailIsBusy");
                Check(!s.Users.Any(u => u.Phone != null && Digits(u.Phone).EndsWith(phone[^9..])), "Ten numer telefonu jest już zajęty.", "PhoneNumberIsBusy");
                // The password is kept as sent; login compares with what the app sends for it (PasswordHash).
                s.Users.Add(new User { Id = s.NewId(), Email = email, Phone = r.UserPhoneNumber.Trim(), Password = r.Password, Nick = email.Split('@')[0] });
                return new RegisterUserResponse { Message = "Konto zostało utworzone. Możesz się zalogować." };
            });

            Op<LoginByEmailOrPhoneNumberRequest, LoginResponse>(app, s, "UserNoLogin/LoginByEmailOrPhoneNumber", r =>
            {
                var user = s.FindUser(r.EmailOrPhoneNumber);
                Check(user != null && string.Equals(PasswordHash(user.Password), r.UserPassHash, StringComparison.OrdinalIgnoreCase),
                    "Nieprawidłowy login lub hasło.", "WrongLoginOrPassword");
                var token = Guid.NewGuid().ToString("N");
                user.Tokens.Add(token);
                if (r.DeviceStruct?.Location?.Lat != null && r.DeviceStruct.Location.Lon != null)
                    (user.Lat, user.Lon) = (r.DeviceStruct.Location.Lat, r.DeviceStruct.Location.Lon);
                return new LoginResponse { Token = token, UserId = user.Id };
            });

            // Facebook and Google are outside sign-in services: they are not available here.
            Op<LoginByFacebookRequest, LoginResponse>(app, s, "UserNoLogin/LoginByFacebook",
                r => throw new HiError("Logowanie przez Facebook jest niedostępne.", "ExternalLoginUnavailable"));
            Op<LoginByGoogleRequest, LoginResponse>(app, s, "UserNoLogin/LoginByGoogle",
                r => throw new HiError("Logowanie przez Google jest niedostępne.", "ExternalLoginUnavailable"));

            Op<RecoverPasswordRequest, RecoverPasswordResponse>(app, s, "UserNoLogin/RecoverPassword", r =>
            {
                var user = Found(s.FindUser(r.EmailOrPhone), "konto o tym adresie lub numerze");
                if (r.EmailOrPhone.Contains('@'))
                {
                    user.Password = NewPassword();
                    Console.WriteLine($"[e-mail to {user.Email}] Twoje nowe hasło Hi: {user.Password}");
                    return new RecoverPasswordResponse { IsEmail = true };
                }
                (user.SmsCode, user.SmsPhone, user.SmsForRecovery, user.SmsStamp) = (NewCode(), user.Phone, true, DateTime.UtcNow);
                Console.WriteLine($"[SMS to {user.Phone}] Kod do zmiany hasła Hi: {user.SmsCode}");
                return new RecoverPasswordResponse { IsEmail = false };
            });

            Op<CheckCodeToRecoverPasswordRequest, DefaultResponse>(app, s, "UserNoLogin/CheckCodeToRecoverPassword", r =>
            {
                var user = s.Users.FirstOrDefault(u => u.SmsForRecovery && u.SmsCode == r.SmsCode && u.SmsStamp > DateTime.UtcNow.AddMinutes(-10));
                Check(user != null, "Nieprawidłowy lub nieaktualny kod.", "WrongSmsCode");
                user.SmsCode = null;
                user.Password = NewPassword();
                Console.WriteLine($"[SMS to {user.Phone}] Twoje nowe hasło Hi: {user.Password}");
                return new DefaultResponse();
            });

            Op<GetMyAccountRequest, GetMyAccountResponse>(app, s, Logged("UserLoginGetMyAccount"), (r, me) => new GetMyAccountResponse
            {
                MyAccountData = new GetMyAccountResponseMyAccountData
                {
                    PhoneNumber = me.Phone, Email = me.Email, FirstName = me.FirstName, LastName = me.LastName,
                    Nick = me.Nick, LanguageKey = me.LanguageKey, PictureBase64 = me.Photo,
                }
            });

            Op<GetUserProfileRequest, GetUserProfileResponse>(app, s, Logged("UserLoginGetUserProfile"), (r, me) => new GetUserProfileResponse
            {
                MyProfileData = new GetUserProfileResponseMyProfileData
                {
                    PhoneNumber = me.Phone, PhoneNumberIsConfirmed = me.PhoneConfirmed, FirstName = me.FirstName, LastName = me.LastName,
                    Nick = me.Nick, PictureBase64 = me.Photo, City = me.City, PostCode = me.PostCode, Street = me.Street, Sex = me.Sex, BirthDate = me.BirthDate,
                }
            });

            // The phone number changes only through SendSmsCode and ConfirmPhoneNumber.
            Op<SaveUserProfileRequest, SaveUserProfileResponse>(app, s, Logged("UserLoginSaveUserProfile"), (r, me) =>
            {
                var p = Found(r.MyProfileData, "dane profilu");
                Check(!string.IsNullOrWhiteSpace(p.Nick), "Pseudonim nie może być pusty.", "NickRequired");
                Check(!string.IsNullOrWhiteSpace(p.FirstName), "Imię nie może być puste.", "FirstNameRequired");
                Check(!string.IsNullOrWhiteSpace(p.LastName), "Nazwisko nie może być puste.", "LastNameRequired");
                Check(p.Sex == null || p.Sex is "M" or "K" or "O", "Nieznana płeć.");
                Check(p.BirthDate == null || p.BirthDate < DateTime.UtcNow, "Data urodzenia jest z przyszłości.");
                (me.FirstName, me.LastName, me.Nick, me.City, me.PostCode, me.Street, me.Sex, me.BirthDate)
                    = (p.FirstName, p.LastName, p.Nick, p.City, p.PostCode, p.Street, p.Sex, p.BirthDate);
                if (!string.IsNullOrEmpty(p.PictureBase64))
                    me.Photo = p.PictureBase64;
                return new SaveUserProfileResponse();
            });

            Op<SendSmsCodeRequest, SendSmsCodeResponse>(app, s, Logged("SendSmsCode"), (r, me) =>
            {
                var phone = Digits(r.PhoneNumberNew);
                Check(phone.Length >= 9, "Podaj poprawny numer telefonu.", "WrongPhoneNumber");
                Check(!s.Users.Any(u => u != me && u.Phone != null && Digits(u.Phone).EndsWith(phone[^9..])), "Ten numer telefonu jest już zajęty.", "PhoneNumberIsBusy");
                (me.SmsCode, me.SmsPhone, me.SmsForRecovery, me.SmsStamp) = (NewCode(), r.PhoneNumberNew.Trim(), false, DateTime.UtcNow);
                Console.WriteLine($"[SMS to {me.SmsPhone}] Kod potwierdzający numer w Hi: {me.SmsCode}");
                return new SendSmsCodeResponse();
            });

            Op<ConfirmPhoneNumberRequest, ConfirmPhoneNumberResponse>(app, s, Logged("ConfirmPhoneNumber"), (r, me) =>
            {
                Check(!me.SmsForRecovery && me.SmsCode != null && me.SmsCode == r.SmsCode && me.SmsStamp > DateTime.UtcNow.AddMinutes(-10),
                    "Nieprawidłowy lub nieaktualny kod.", "WrongSmsCode");
                (me.Phone, me.PhoneConfirmed, me.SmsCode) = (me.SmsPhone, true, null);
                return new ConfirmPhoneNumberResponse();
            });

            Op<GetOtherAccountInfoRequest, GetOtherAccountInfoResponse>(app, s, Logged("UserLoginGetOtherAccountInfo"), (r, me) => new GetOtherAccountInfoResponse
            {
                UrlToTikTok = me.UrlToTikTok, UrlToInstagram = me.UrlToInstagram, UrlToFacebook = me.UrlToFacebook, Description = me.Description,
            });

            Op<SetOtherAccountInfoRequest, SetOtherAccountInfoResponse>(app, s, Logged("UserLoginSetOtherAccountInfo"), (r, me) =>
            {
                (me.UrlToTikTok, me.UrlToInstagram, me.UrlToFacebook, me.Description) = (r.UrlToTikTok, r.UrlToInstagram, r.UrlToFacebook, r.Description);
                return new SetOtherAccountInfoResponse();
            });

            Op<GetFullUserProfileRequest, GetFullUserProfileResponse>(app, s, Logged("UserLoginGetFullUserProfile"), (r, me) =>
            {
                var u = Found(s.User(r.UserId ?? 0), "użytkownik");
                return new GetFullUserProfileResponse
                {
                    Nick = u.Nick, FirstName = u.FirstName, LastName = u.LastName, BirthDate = u.BirthDate,
                    PositiveRate = s.PositiveRates(u.Id), NegativeRate = s.NegativeRates(u.Id),
                    AsGuest = s.Tickets.Count(t => t.UserId == u.Id && t.StateId == TicketStates.Accepted),
                    AsHost = s.Offers.Count(o => o.UserId == u.Id && o.Published),
                    City = u.City, Street = u.Street, UrlToTikTok = u.UrlToTikTok, UrlToInstagram = u.UrlToInstagram,
                    UrlToFacebook = u.UrlToFacebook, Description = u.Description, IsLooking = me.Following.Contains(u.Id),
                };
            });

            // Follow (newValue true) or stop following a user.
            Op<SetUserLookingRequest, SetUserLookingResponse>(app, s, Logged("SetUserLooking"), (r, me) =>
            {
                var u = Found(s.User(r.UserId ?? 0), "użytkownik");
                Check(u != me, "Nie możesz obserwować samego siebie.");
                if (r.NewValue == true) me.Following.Add(u.Id); else me.Following.Remove(u.Id);
                return new SetUserLookingResponse();
            });

            Op<GetUserFeedbackRequest, GetUserFeedbackResponse>(app, s, Logged("UserLoginGetUserFeedback"), (r, me) => new GetUserFeedbackResponse
            {
                Rates = Page(s.Rates.Where(x => x.RatedUserId == r.UserId && x.IsDeleted != true).OrderByDescending(x => x.CreateStamp), x => x.RateId.Value, r.ExceptRateId)
                    .Select(x => RateView(s, x)).ToList()
            });

            // Photos are shown on the offer list before login too, so no token is needed.
            Op<GetUserPhotoRequest, GetUserPhotoResponse>(app, s, Logged("GetUserPhoto"),
                r => new GetUserPhotoResponse { PhotoBase64 = Found(s.User(r.UserId ?? 0), "użytkownik").Photo });

            Op<GetUserBasicDataRequest, GetUserBasicDataResponse>(app, s, Logged("GetUserBasicData"),
                (r, me) => new GetUserBasicDataResponse { User = As<GetUserBasicDataResponseUser>(s.Basic(Found(s.User(r.UserId ?? 0), "użytkownik"))) });

            // Hi users by name, nearest to the device's location first; users with no known place are left out.
            Op<GetUsersRequest, GetUsersResponse>(app, s, Logged("GetUsers"), (r, me) =>
            {
                var name = r.UserFilter?.Name?.Trim() ?? "";
                var at = r.DeviceStruct?.Location;
                var found = s.Users.Where(u => u != me && u.Lat != null && u.Lon != null
                        && $"{u.Nick} {u.FirstName} {u.LastName}".Contains(name, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(u => Distance(at?.Lat, at?.Lon, u.Lat, u.Lon) ?? 0);
                return new GetUsersResponse
                {
                    Users = Page(found, u => u.Id, r.ExceptUserId, 20).Select(u => new UserItemDto
                    {
                        Id = u.Id, Nick = u.Nick, FirstName = u.FirstName, LastName = u.LastName, Sex = u.Sex, City = u.City,
                        Lat = u.Lat, Lon = u.Lon, PositiveRate = s.PositiveRates(u.Id), NegativeRate = s.NegativeRates(u.Id), BirthDate = u.BirthDate,
                    }).ToList()
                };
            });
        }

        // A stored rate with the rating user's current data.
        static RateDto RateView(State s, RateDto r)
        {
            var v = As<RateDto>(r);
            var rating = s.User(r.RatingUserId ?? 0);
            (v.RatingUserName, v.RatingUserBirthDate) = (rating?.Name, rating?.BirthDate);
            (v.RatingUserPositiveRate, v.RatingUserNegativeRate) = (s.PositiveRates(r.RatingUserId ?? 0), s.NegativeRates(r.RatingUserId ?? 0));
            v.OfferTitle = s.Offers.FirstOrDefault(o => o.Id == r.OfferId)?.Basic.Name;
            return v;
        }
    }
}
