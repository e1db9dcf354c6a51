// Stand-in for the LorraLia scooter service host: POST {base}/ScooterService/{operation} with JSON, as 004's ScooterClient sends it, and the same operations in SOAP at {base}/ScooterService/soap (Soap.cs).
namespace ScooterService;

public static class Program
{
    public static void Main(string[] args)
    {
        var url = new ConfigurationBuilder().AddCommandLine(args).Build()["urls"] ?? "http://127.0.0.1:5080";
        Start(url).WaitForShutdown();
    }

    // Builds and starts the service on the given address (port 0 picks a free one); tests call this too.
    public static WebApplication Start(string url)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.WebHost.UseUrls(url);
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        var app = builder.Build();
        var service = new Service(Path.Combine(AppContext.BaseDirectory, "seed.json"));
        app.MapPost("/ScooterService/{op}", async (string op, HttpRequest request) =>
        {
            var body = await new StreamReader(request.Body).ReadToEndAsync();
            var json = service.Call(op, body);
            return json == null ? Results.NotFound() : Results.Text(json, "application/json");
        });
        // The same operations in SOAP, for 001's generated ScooterServiceClient.
        app.MapPost("/ScooterService/soap", async (HttpRequest request) =>
        {
            var (status, xml) = Soap.Call(service, request.Headers["SOAPAction"], await new StreamReader(request.Body).ReadToEndAsync());
            return Results.Text(xml, "text/xml; charset=utf-8", statusCode: status);
        });
        app.MapGet("/ScooterService/Payment/{id:int}", (int id) => Results.Text(service.PaymentPage(id)));
        app.Start();
        service.BaseUrl = app.Urls.First().TrimEnd('/') + "/ScooterService/";
        Console.WriteLine("ScooterService listening on " + service.BaseUrl);
        return app;
    }
}
