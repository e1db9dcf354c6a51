// Stand-in for the LorraLia scooter service's operations: accounts, vehicles and money kept in memory, started from seed.json.
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Scooter.Repo.ScooterServices;
using Scooter.Repo.ScooterServices.AddDeviceNote;
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.ScooterServices.GetAllReservationDevices;
using Scooter.Repo.ScooterServices.GetCardData;
using Scooter.Repo.ScooterServices.GetDeviceInfo;
using Scooter.Repo.ScooterServices.GetDeviceInfoByNumber;
using Scooter.Repo.ScooterServices.Parking;
using Scooter.Repo.ScooterServices.Register;
using Scooter.Repo.ScooterServices.RemoveCard;
using Scooter.Repo.ScooterServices.Reservation;
using Scooter.Repo.ScooterServices.SaveCard;
using Scooter.Repo.ScooterServices.SetLightOnOff;
using Scooter.Repo.ScooterServices.StartUsing;
using Scooter.Repo.ScooterServices.StopUsing;
using Scooter.Repo.ScooterServices.UnReservation;
using Scooter.Repo.ScooterServices.UpdateUsingCard;
using Scooter.Repo.ScooterServices.UsePromotionCode;
using Scooter.Repo.Shared.ScooterServices.Areas;
using Scooter.Repo.Shared.ScooterServices.Common;
using Scooter.Repo.Shared.ScooterServices.GetMaps;
using Scooter.Repo.Shared.ScooterServices.GetMyAccountData;
using Scooter.Repo.Shared.ScooterServices.GetUserConsents;
using Scooter.Repo.Shared.ScooterServices.GetUserHistory;
using Scooter.Repo.Shared.ScooterServices.SaveUserConsents;
using Scooter.Repo.Shared.ScooterServices.SetLanguage;
using Scooter.Repo.Shared.ScooterServices.StartPayment;

namespace ScooterService;

public class Refusal(string message) : Exception(message);

public class Vehicle
{
    public int Id, DeviceTypeId;
    public int? ClientId, HolderId;
    public string Name, RegisterNumber, DeviceNumber, Message, Status = "Free";
    public decimal PricePerMinute, Range, Lat, Lon;
    public DateTime? ReservationTo, RideStart;
    public bool LightOn, WasParked;
}

public class User
{
    public int Id, Discount;
    public string Email, Password, Lang, CardNumber;
    public decimal Ballance;
    public bool UseGoogleMap, AllowPrivate, AllowMarketing, AllowRemoteLaw, CardInUse;
    public MyAccountDataDto Data = new();
    public List<UserHistoryDto> History = new();
    public List<string> UsedCodes = new();
}

public class Seed
{
    public string SecretHash;
    public decimal MinimumPayment;
    public int ReservationMinutes;
    public Dictionary<string, int> PromoCodes = new();
    public List<User> Users = new();
    public List<Vehicle> Vehicles = new();
    public List<Area> Areas = new();
}

public class Service
{
    readonly Seed s;
    readonly Dictionary<string, Func<string, object>> ops = new();
    readonly List<(User User, decimal Amount)> payments = new();
    readonly List<(User User, DateTime Stamp, AddDeviceNoteRequest Note)> notes = new();
    public string BaseUrl;

    public Service(string seedPath)
    {
        s = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(seedPath));

        // Accounts
        On<IdentityToken, ErrorInfo>("TestLogin", t => new ErrorInfo { SuccessMessage = "Signed in as " + Auth(t).Email });
        On<IdentityToken, ErrorInfo>("RecoverPassword", t =>
        {
            CheckSecret(t.SecretHash);
            var u = ByEmail(t.Email) ?? throw new Refusal("No account with this e-mail");
            return new ErrorInfo { SuccessMessage = "Password reset instructions sent to " + u.Email };
        });
        On<IdentityToken, MyAccount>("GetMyAccount", t => Account(Auth(t)));
        On<StartRegisterRequest, StartRegisterResponse>("Register", r =>
        {
            AddUser(r.Email, r.Password, r.ConfirmPassword, r.AcceptRegulation && r.AcceptPrivate, r.SecretHash, new MyAccountDataDto(), r.AcceptMarketing);
            return new StartRegisterResponse();
        });
        On<StartRegisterExRequest, StartRegisterExResponse>("RegisterEx", r =>
        {
            var data = new MyAccountDataDto
            {
                Name = r.FirstName, LastName = r.LastName, TelephoneNumber = r.PhoneNumber, Pesel = r.Pesel,
                DocumentBase64picture = r.DocumentBase64picture, DocumentBase64pictureReverse = r.DocumentBase64pictureReverse,
                PictureCount = (r.DocumentBase64picture == null ? 0 : 1) + (r.DocumentBase64pictureReverse == null ? 0 : 1)
            };
            AddUser(r.Email, r.Password, r.ConfirmPassword, r.AcceptRegulation && r.AcceptPrivate, r.SecretHash, data, r.AcceptMarketing);
            return new StartRegisterExResponse();
        });
        On<TryLoginByFacebookRequest, TryLoginByFacebookResponse>("TryLoginByFacebook", r =>
            new TryLoginByFacebookResponse { IsError = true, Message = "Facebook sign-in is not available" });
        On<GetMyAccountDataRequest, GetMyAccountDataResponse>("GetUser", r => new GetMyAccountDataResponse { MyAccountDataDto = Auth(r.IdentityToken).Data });
        On<SaveMyAccountDataRequest, SaveMyAccountDataResponse>("UpdateUser", r =>
        {
            var u = Auth(r.IdentityToken);
            if (u.Data.BlockEditUserAfterVerification) throw new Refusal("The account is verified and can no longer be edited");
            u.Data = r.MyAccountDataDto ?? throw new Refusal("No account data");
            u.Data.PictureCount = (u.Data.DocumentBase64picture == null ? 0 : 1) + (u.Data.DocumentBase64pictureReverse == null ? 0 : 1);
            return new SaveMyAccountDataResponse();
        });
        On<GetUserConsentsRequest, GetUserConsentsResponse>("GetUserConsents", r =>
        {
            var u = Auth(r.IdentityToken);
            return new GetUserConsentsResponse { AllowPrivate = u.AllowPrivate, AllowMarketing = u.AllowMarketing, AllowRemoteLaw = u.AllowRemoteLaw };
        });
        On<SaveUserConsentsRequest, SaveUserConsentsResponse>("SaveUserConsents", r =>
        {
            var u = Auth(r.IdentityToken);
            (u.AllowPrivate, u.AllowMarketing, u.AllowRemoteLaw) = (r.AllowPrivate, r.AllowMarketing, r.AllowRemoteLaw);
            return new SaveUserConsentsResponse();
        });
        On<SetLanguageRequest, ErrorInfo>("SetLanguage", r =>
        {
            var u = Auth(r.IdentityToken);
            u.Lang = string.IsNullOrWhiteSpace(r.Lang) ? throw new Refusal("No language given") : r.Lang;
            return new ErrorInfo { SuccessMessage = "Language set to " + u.Lang };
        });

        // Vehicles
        On<GetAreasRequest, GetAreasResponse>("GetAreas", r => { CheckSecret(r.SecretHash); return new GetAreasResponse { Areas = s.Areas }; });
        On<GetAllFreeDevicesRequest, GetAllFreeDevicesResponse>("GetAllFreeDevices", r =>
        {
            CheckSecret(r.SecretHash);
            var free = s.Vehicles.Where(v => v.Status == "Free");
            if (r.Lat != null && r.Lon != null)
                free = free.OrderBy(v => Math.Pow((double)(v.Lat - r.Lat.Value), 2) + Math.Pow((double)(v.Lon - r.Lon.Value) * Math.Cos((double)v.Lat * Math.PI / 180), 2));
            return new GetAllFreeDevicesResponse { Stamp = DateTime.Now, Discount = ByEmail(r.UserEmail)?.Discount ?? 0, Devices = free.Select(Dto).ToList() };
        });
        On<GetAllReservationDevicesRequest, GetAllFreeDevicesResponse>("GetAllReservationDevices", r =>
        {
            var u = Auth(r.IdentityToken);
            return new GetAllFreeDevicesResponse { Stamp = DateTime.Now, Discount = u.Discount, Devices = s.Vehicles.Where(v => v.HolderId == u.Id && v.Status == "Reservation").Select(Dto).ToList() };
        });
        On<GetDeviceInfoRequest, GetDeviceInfoResponse>("GetDeviceInfo", r => new GetDeviceInfoResponse { DeviceInfo = Info(Find(r.DeviceId)) });
        On<GetDeviceInfoByNumberRequest, GetDeviceInfoByNumberResponse>("GetDeviceInfoByNumber", r => new GetDeviceInfoByNumberResponse
        {
            DeviceInfo = Info(s.Vehicles.FirstOrDefault(v => string.Equals(v.DeviceNumber, r.DeviceNumber?.Trim(), StringComparison.OrdinalIgnoreCase))
                ?? throw new Refusal("No vehicle with number " + r.DeviceNumber))
        });
        On<ReservationRequest, ReservationResponse>("Reservation", r =>
        {
            var u = Auth(r.IdentityToken);
            var v = Find(r.DeviceId);
            if (v.ClientId > 0) throw new Refusal("This is a partner's vehicle: book it on the partner's site");
            if (v.HolderId == u.Id) throw new Refusal("You already hold this vehicle");
            if (v.Status != "Free") throw new Refusal("The vehicle is held by another user");
            if (s.Vehicles.Any(x => x.HolderId == u.Id)) throw new Refusal("You already hold another vehicle");
            (v.Status, v.HolderId, v.ReservationTo) = ("Reservation", u.Id, DateTime.Now.AddMinutes(s.ReservationMinutes));
            return new ReservationResponse { Device = Dto(v), ReservationMinutes = s.ReservationMinutes };
        });
        On<UnReservationRequest, ErrorInfo>("UnReservation", r =>
        {
            var v = Held(Auth(r.IdentityToken), r.DeviceId, "Reservation");
            Free(v);
            return new ErrorInfo { SuccessMessage = "Reservation of " + v.DeviceNumber + " cancelled" };
        });
        On<StartUsingRequest, StartUsingResponse>("StartUsing", r =>
        {
            var u = Auth(r.IdentityToken);
            var v = Held(u, r.DeviceId, "Reservation");
            if (u.Ballance <= 0) throw new Refusal("Top up your account to start a ride");
            (v.Status, v.ReservationTo, v.RideStart, v.WasParked) = ("Drive", null, DateTime.Now, false);
            return new StartUsingResponse { Device = Dto(v) };
        });
        On<StartUsingRequest, StartUsingResponse>("StopParkingStartUsing", r =>
        {
            var v = Held(Auth(r.IdentityToken), r.DeviceId, "Parking");
            v.Status = "Drive";
            return new StartUsingResponse { Device = Dto(v) };
        });
        On<ParkingRequest, ParkingResponse>("Parking", r =>
        {
            var v = Held(Auth(r.IdentityToken), r.DeviceId, "Drive");
            (v.Status, v.WasParked, v.LightOn) = ("Parking", true, false);
            return new ParkingResponse { Device = Dto(v) };
        });
        On<StopUsingRequest, StopUsingResponse>("StopUsing", r =>
        {
            var u = Auth(r.IdentityToken);
            var v = Find(r.DeviceId);
            if (v.HolderId != u.Id || (v.Status != "Drive" && v.Status != "Parking")) throw new Refusal("You are not riding this vehicle");
            var end = DateTime.Now;
            var minutes = Math.Max(1, (int)Math.Ceiling((end - v.RideStart.Value).TotalMinutes));
            var cost = Math.Round(minutes * v.PricePerMinute * (100 - u.Discount) / 100m, 2);
            u.Ballance -= cost;
            u.History.Add(new UserHistoryDto
            {
                DeviceId = v.Id, DeviceNumber = v.DeviceNumber, RegisterNumber = v.RegisterNumber, StartTime = v.RideStart.Value, EndTime = end,
                TotalMinutes = minutes, Cost = cost, CostGross = cost, IsParking = v.WasParked,
                UserName = (u.Data.Name + " " + u.Data.LastName).Trim(), UserPhoneNumber = u.Data.TelephoneNumber
            });
            var parked = v.Status == "Parking";
            Free(v);
            return new StopUsingResponse { Device = Dto(v), IsParkingMode = parked };
        });
        On<SetLightOnOffRequest, ErrorInfo>("SetLightOnOff", r =>
        {
            var v = Held(Auth(r.IdentityToken), r.DeviceId, "Drive");
            if (v.DeviceTypeId != 8) throw new Refusal("This vehicle has no remote light");
            v.LightOn = r.LightOn;
            return new ErrorInfo { SuccessMessage = "Light " + (v.LightOn ? "on" : "off") };
        });
        On<GetUserHistoryRequest, GetUserHistoryResponse>("GetUserHistory", r =>
            new GetUserHistoryResponse { UserHistory = Auth(r.IdentityToken).History.OrderByDescending(h => h.StartTime).ToList() });
        On<AddDeviceNoteRequest, AddDeviceNoteResponse>("AddDeviceNote", r =>
        {
            var u = Auth(r.IdentityToken);
            if (string.IsNullOrWhiteSpace(r.Description)) throw new Refusal("Describe the problem");
            string Plain(string n) => n?.Replace(" ", "").ToUpperInvariant();
            if (!s.Vehicles.Any(v => Plain(v.RegisterNumber) == Plain(r.RegisterNumber))) throw new Refusal("No vehicle with registration " + r.RegisterNumber);
            if (r.Pircture != null) Convert.FromBase64String(r.Pircture);
            notes.Add((u, DateTime.Now, r));
            return new AddDeviceNoteResponse { ErrorInfo = new ErrorInfo { SuccessMessage = "Report " + notes.Count + " saved" } };
        });

        // Money: payments are never completed here, so the balance stays as it is.
        On<StartPaymentRequest, StartPaymentResponse>("StartPayment", r =>
        {
            var u = Auth(r.IdentityToken);
            if (r.Amount < s.MinimumPayment) throw new Refusal("The minimum payment is " + s.MinimumPayment);
            payments.Add((u, r.Amount));
            return new StartPaymentResponse { RedirectUrl = BaseUrl + "Payment/" + payments.Count };
        });
        On<SaveCardRequest, SaveCardResponse>("SaveCard", r =>
        {
            var u = Auth(r.IdentityToken);
            var digits = new string((r.CardNumber ?? "").Where(char.IsDigit).ToArray());
            if (digits.Length < 12 || digits.Length > 19) throw new Refusal("Wrong card number");
            var year = r.CardExpireYear < 100 ? 2000 + r.CardExpireYear : r.CardExpireYear;
            if (r.CardExpireMonth < 1 || r.CardExpireMonth > 12 || new DateTime(year, r.CardExpireMonth, 1).AddMonths(1) <= DateTime.Now) throw new Refusal("The card has expired");
            if (r.CardCVVCode?.Length is not (3 or 4) || !r.CardCVVCode.All(char.IsDigit)) throw new Refusal("Wrong CVV code");
            (u.CardNumber, u.CardInUse) = ("**** " + digits[^4..], false);
            return new SaveCardResponse { CardNumber = u.CardNumber };
        });
        On<RemoveCardRequest, RemoveCardResponse>("RemoveCard", r =>
        {
            var u = Auth(r.IdentityToken);
            if (u.CardNumber == null) throw new Refusal("No card saved");
            (u.CardNumber, u.CardInUse) = (null, false);
            return new RemoveCardResponse();
        });
        On<UpdateUsingCardRequest, UpdateUsingCardResponse>("UpdateUsingCard", r =>
        {
            var u = Auth(r.IdentityToken);
            if (u.CardNumber == null) throw new Refusal("No card saved");
            u.CardInUse = r.UseCard;
            return new UpdateUsingCardResponse();
        });
        On<GetCardDataRequest, GetCardDataResponse>("GetCardData", r =>
        {
            var u = Auth(r.IdentityToken);
            return new GetCardDataResponse { CardNumber = u.CardNumber, CardInUse = u.CardInUse };
        });
        On<UsePromotionCodeRequest, UsePromotionCodeResponse>("UsePromotionCode", r =>
        {
            var u = Auth(r.IdentityToken);
            var code = r.PromotionCode?.Trim().ToUpperInvariant() ?? "";
            if (!s.PromoCodes.TryGetValue(code, out var discount)) throw new Refusal("Unknown promotion code");
            if (u.UsedCodes.Contains(code)) throw new Refusal("This code was already used");
            u.UsedCodes.Add(code);
            u.Discount = Math.Max(u.Discount, discount);
            return new UsePromotionCodeResponse { ErrorInfo = new ErrorInfo { SuccessMessage = "Discount " + u.Discount + "%" } };
        });
    }

    // Answers one operation as JSON; null when the operation is unknown.
    public string Call(string op, string body)
    {
        if (!ops.TryGetValue(op, out var f)) return null;
        lock (this)
        {
            foreach (var v in s.Vehicles.Where(v => v.Status == "Reservation" && v.ReservationTo < DateTime.Now)) Free(v);
            return JsonConvert.SerializeObject(f(body));
        }
    }

    public string PaymentPage(int id)
    {
        lock (this)
            return id < 1 || id > payments.Count ? "No such payment"
                : $"Payment {id}: {payments[id - 1].Amount} for {payments[id - 1].User.Email}. Status: unpaid (no payment service here).";
    }

    void On<TReq, TRes>(string name, Func<TReq, TRes> f) => ops[name] = body =>
    {
        object res;
        try { res = f(JsonConvert.DeserializeObject<TReq>(body) ?? throw new Refusal("Empty request")); }
        catch (Exception e) when (e is Refusal || e is JsonException || e is FormatException) { return Error(typeof(TRes), e.Message); }
        var p = typeof(TRes).GetProperty("ErrorInfo");
        if (p != null && p.GetValue(res) == null) p.SetValue(res, new ErrorInfo());
        return res;
    };

    static object Error(Type t, string message)
    {
        var e = new ErrorInfo { IsError = true, ErrorMessage = message };
        if (t == typeof(ErrorInfo)) return e;
        var r = Activator.CreateInstance(t);
        if (t.GetProperty("ErrorInfo") is { } p) p.SetValue(r, e);
        else { t.GetProperty("IsError")?.SetValue(r, true); t.GetProperty("ErrorMessage")?.SetValue(r, message); }
        return r;
    }

    // PassMd5 is the hex MD5 of the UTF-8 password (as 001's ILogin.GetMd5 makes it); either letter case is taken.
    static string Md5(string text) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text ?? "")));

    void CheckSecret(string secret)
    {
        if (secret != s.SecretHash) throw new Refusal("Unknown application key");
    }

    User ByEmail(string email) => s.Users.FirstOrDefault(u => string.Equals(u.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));

    User Auth(IdentityToken t)
    {
        if (t == null) throw new Refusal("Not signed in");
        CheckSecret(t.SecretHash);
        var u = ByEmail(t.Email);
        if (u == null || !string.Equals(t.PassMd5, Md5(u.Password), StringComparison.OrdinalIgnoreCase)) throw new Refusal("Wrong e-mail or password");
        return u;
    }

    void AddUser(string email, string password, string confirm, bool accepted, string secret, MyAccountDataDto data, bool marketing)
    {
        CheckSecret(secret);
        if (string.IsNullOrWhiteSpace(email) || !email.Contains('@')) throw new Refusal("Wrong e-mail address");
        if (ByEmail(email) != null) throw new Refusal("An account with this e-mail already exists");
        if (string.IsNullOrEmpty(password) || password.Length < 6) throw new Refusal("The password needs at least 6 characters");
        if (password != confirm) throw new Refusal("The passwords differ");
        if (!accepted) throw new Refusal("Accept the regulations and the privacy policy");
        s.Users.Add(new User { Id = s.Users.Max(u => u.Id) + 1, Email = email.Trim(), Password = password, Data = data, AllowPrivate = true, AllowMarketing = marketing });
    }

    MyAccount Account(User u) => new()
    {
        Login = u.Email, Ballance = u.Ballance, MinimumPayment = s.MinimumPayment, UseGoogleMap = u.UseGoogleMap,
        ReservationDevice = s.Vehicles.Where(v => v.HolderId == u.Id && v.Status == "Reservation").Select(Dto).FirstOrDefault(),
        UsingDevice = s.Vehicles.Where(v => v.HolderId == u.Id && v.Status is "Drive" or "Parking").Select(Dto).FirstOrDefault()
    };

    Vehicle Find(int id) => s.Vehicles.FirstOrDefault(v => v.Id == id) ?? throw new Refusal("No vehicle with id " + id);

    Vehicle Held(User u, int id, string status)
    {
        var v = Find(id);
        if (v.HolderId != u.Id) throw new Refusal(v.HolderId == null ? "You do not hold this vehicle" : "The vehicle is held by another user");
        if (v.Status != status) throw new Refusal("The vehicle is in state " + v.Status + ", not " + status);
        return v;
    }

    static void Free(Vehicle v) => (v.Status, v.HolderId, v.ReservationTo, v.RideStart, v.LightOn) = ("Free", null, null, null, false);

    static DeviceDto Dto(Vehicle v) => new()
    {
        Id = v.Id, Name = v.Name, RegisterNumber = v.RegisterNumber, DeviceNumber = v.DeviceNumber, ClientId = v.ClientId,
        DeviceTypeId = v.DeviceTypeId, PricePerMinute = v.PricePerMinute, Range = v.Range, Status = v.Status,
        Position = new PositionDto { Lat = v.Lat, Lon = v.Lon, LastStamp = DateTime.Now },
        ReservationTo = v.ReservationTo, IsParkingMode = v.Status == "Parking", IsActualUsing = v.Status is "Drive" or "Parking",
        EngineIsOn = v.Status == "Drive", ReservationUserId = v.Status == "Reservation" ? v.HolderId : null,
        UsingUserId = v.Status is "Drive" or "Parking" ? v.HolderId : null, LastFrameStamp = DateTime.Now
    };

    static DeviceInfo Info(Vehicle v)
    {
        // DeviceInfo shares its field names with DeviceDto.
        var info = JsonConvert.DeserializeObject<DeviceInfo>(JsonConvert.SerializeObject(Dto(v)));
        info.Message = v.Message;
        return info;
    }
}
