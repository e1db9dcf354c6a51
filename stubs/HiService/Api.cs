// Stand-in for the Hi web service: one POST endpoint per operation that 002 calls through
// 003's HiClient (paths as 003's WebServiceClient builds them), plus the chat hub (Chat.cs).
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using LorraLia.Hi.WebService.Models;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HiService
{
    public class HiError : Exception
    {
        public string Code;
        public HiError(string message, string code) : base(message) { Code = code; }
    }

    public static partial class Api
    {
        const int PageSize = 10;

        internal static readonly JsonSerializerSettings Json = new()
        {
            NullValueHandling = NullValueHandling.Ignore,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
        };

        public static void Main(string[] args)
        {
            var i = Array.IndexOf(args, "--urls");
            var app = Start(i >= 0 && i + 1 < args.Length ? args[i + 1] : "http://127.0.0.1:5090");
            app.WaitForShutdown();
        }

        /// <summary>Starts the service on url (port 0 picks a free port) with the state from seed.json.</summary>
        public static WebApplication Start(string url)
        {
            var state = State.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.WebHost.UseUrls(url);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.AddSingleton(state);
            builder.Services.AddSignalR(o => o.MaximumReceiveMessageSize = 64 * 1024 * 1024);
            var app = builder.Build();
            app.UseWebSockets();
            // The hub takes only a signed-in user, named by the query the app builds (userId, token).
            app.Use(async (ctx, next) =>
            {
                if (ctx.Request.Path.StartsWithSegments("/ChatTextMessage") && ChatHub.UserOf(state, ctx.Request.Query) == null)
                    ctx.Response.StatusCode = StatusCodes.Status401Unauthorized;
                else
                    await next();
            });
            app.MapHub<ChatHub>("/ChatTextMessage");
            // Where payment links lead: the payment service is not part of this stand-in.
            app.MapGet("/Pay", () => Results.Text("Płatność nie została zrealizowana: serwis płatności jest niedostępny.", "text/plain; charset=utf-8"));
            MapAccount(app, state);
            MapOffers(app, state);
            MapTickets(app, state);
            MapPayments(app, state);
            MapChat(app, state);
            MapOther(app, state);
            app.StartAsync().GetAwaiter().GetResult();
            foreach (var address in app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses)
            {
                state.BaseAddress ??= address + "/";
                Console.WriteLine($"Hi service listening on {address}/");
            }
            return app;
        }

        // An operation anyone may call.
        static void Op<TReq, TResp>(WebApplication app, State s, string path, Func<TReq, TResp> handle) where TResp : new()
        {
            app.MapPost(path, async (HttpContext ctx) =>
            {
                var body = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
                TResp resp;
                try
                {
                    var req = JsonConvert.DeserializeObject<TReq>(body, Json);
                    Check(req != null, "Puste zapytanie.");
                    lock (s) resp = handle(req);
                }
                catch (HiError e) { resp = Error<TResp>(e.Message, e.Code); }
                catch (JsonException) { resp = Error<TResp>("Nieprawidłowe zapytanie.", "BadRequest"); }
                catch (Exception e) { resp = Error<TResp>("Błąd serwera: " + e.Message, "ServerError"); }
                // Business errors go out as 200 with errorInfo: the client retries 5xx replies.
                ctx.Response.ContentType = "application/json; charset=utf-8";
                await ctx.Response.WriteAsync(JsonConvert.SerializeObject(resp, Json));
            });
        }

        // An operation for a signed-in user, named by the request's userLoginToken.
        static void Op<TReq, TResp>(WebApplication app, State s, string path, Func<TReq, User, TResp> handle) where TResp : new()
            => Op<TReq, TResp>(app, s, path, req => handle(req, Me(s, req)));

        static string Logged(string operation) => "UserLogedService/" + operation;

        static User Me(State s, object req)
        {
            var token = req.GetType().GetProperty("UserLoginToken")?.GetValue(req) as UserLoginToken;
            var user = token == null ? null : s.User(token.UserId);
            if (user == null || token.UserToken == null || !user.Tokens.Contains(token.UserToken))
                throw new HiError("Sesja wygasła, zaloguj się ponownie.", "InvalidToken");
            return user;
        }

        // The signed-in user when the request carries a valid token, else null.
        static User MeOrNull(State s, object req)
        {
            try { return Me(s, req); } catch (HiError) { return null; }
        }

        static TResp Error<TResp>(string message, string code) where TResp : new()
        {
            var resp = new TResp();
            var prop = typeof(TResp).GetProperty("ErrorInfo");
            var info = (ErrorInfo)Activator.CreateInstance(prop.PropertyType);
            info.ErrorMessage = message;
            info.ErrorCode = code;
            info.Stamp = DateTime.UtcNow;
            prop.SetValue(resp, info);
            return resp;
        }

        static void Check(bool ok, string message, string code = "BadRequest")
        {
            if (!ok) throw new HiError(message, code);
        }

        static T Found<T>(T item, string what) where T : class
        {
            Check(item != null, $"Nie znaleziono: {what}.", "NotFound");
            return item;
        }

        // Copies a model into another model type with the same JSON names (e.g. a DTO into its response subclass).
        static T As<T>(object o) => o == null ? default : JObject.FromObject(o).ToObject<T>();

        // The next page: items whose id is not among those the client already holds.
        static List<T> Page<T>(IEnumerable<T> items, Func<T, long> id, IEnumerable<long?> except, int size = PageSize)
        {
            var held = new HashSet<long>((except ?? Array.Empty<long?>()).Where(e => e != null).Select(e => e.Value));
            return items.Where(i => !held.Contains(id(i))).Take(size).ToList();
        }

        public static string Digits(string text) => new string((text ?? "").Where(char.IsDigit).ToArray());

        // What the app sends at login for a password: SHA-256 (hex) of the password with every <...> run removed.
        static string PasswordHash(string password)
        {
            var stripped = Regex.Replace(password ?? "", "<(.|\n)*?>", string.Empty);
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(stripped)));
        }

        static string NewCode() => Random.Shared.Next(0, 10000).ToString("D4");

        static string NewPassword() => Convert.ToHexString(RandomNumberGenerator.GetBytes(4)).ToLowerInvariant();

        // A payment link for the billing service; this stand-in bills nothing, so payment never completes.
        static string PaymentLink(State s, string what) => $"{s.BaseAddress}Pay?for={Uri.EscapeDataString(what)}";

        static double? Distance(double? lat1, double? lon1, double? lat2, double? lon2)
        {
            if (lat1 == null || lon1 == null || lat2 == null || lon2 == null) return null;
            double rad(double d) => d * Math.PI / 180;
            var a = Math.Pow(Math.Sin(rad(lat2.Value - lat1.Value) / 2), 2)
                + Math.Cos(rad(lat1.Value)) * Math.Cos(rad(lat2.Value)) * Math.Pow(Math.Sin(rad(lon2.Value - lon1.Value) / 2), 2);
            return 6371 * 2 * Math.Asin(Math.Sqrt(a));
        }
    }
}
