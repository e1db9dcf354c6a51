// Stand-in for the scooter service's SOAP endpoint (basic HTTP, SOAP 1.1, XmlSerializer format) that 001's generated
// ScooterServiceClient calls with actions CarSharing/<Operation>; each call is answered by the JSON operation of the same state.
using System.Xml.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Scooter.Repo.ScooterServices;
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.ScooterServices.GetAllReservationDevices;
using Scooter.Repo.ScooterServices.Parking;
using Scooter.Repo.ScooterServices.Reservation;
using Scooter.Repo.ScooterServices.StartUsing;
using Scooter.Repo.ScooterServices.StopUsing;
using Scooter.Repo.ScooterServices.UnReservation;

namespace ScooterService;

// The sign-in answer in the shape of the generated client's own ErrorInfo.
public class SoapErrorInfo
{
    public int ErrorCode;
    public string ErrorDescription;
    public bool IsSuccess;
}

public static class Soap
{
    static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
    const string Responses = "CarSharing/Responses", Tempuri = "http://tempuri.org/";

    // Action => request and answer types of the JSON operation, and the answer's body element.
    static readonly Dictionary<string, (Type Req, Type Res, string Op, XName Answer)> ops = new()
    {
        ["GetAllFreeDevicesNaviparking"] = (typeof(GetAllFreeDevicesRequest), typeof(GetAllFreeDevicesResponse), "GetAllFreeDevices", XName.Get("GetAllFreeDevicesResponse", Responses)),
        ["GetAllFreeDevices"] = (typeof(GetAllFreeDevicesRequest), typeof(GetAllFreeDevicesResponse), "GetAllFreeDevices", XName.Get("GetAllFreeDevicesResponse", Responses)),
        ["Reservation"] = (typeof(ReservationRequest), typeof(ReservationResponse), "Reservation", XName.Get("ReservationResponse", Responses)),
        ["UnReservation"] = (typeof(UnReservationRequest), typeof(ErrorInfo), "UnReservation", XName.Get("UnReservationResponse", Responses)),
        ["GetAllReservationDevices"] = (typeof(GetAllReservationDevicesRequest), typeof(GetAllFreeDevicesResponse), "GetAllReservationDevices", XName.Get("GetAllReservationDevicesResponse", Responses)),
        ["TestLogin"] = (typeof(IdentityToken), typeof(ErrorInfo), "TestLogin", XName.Get("TestLoginResult", Tempuri)),
        ["GetMyAccount"] = (typeof(IdentityToken), typeof(MyAccount), "GetMyAccount", XName.Get("MyAccount", "CarSharing/MyAccount")),
        ["StartUsing"] = (typeof(StartUsingRequest), typeof(StartUsingResponse), "StartUsing", XName.Get("StartUsingResponse", Responses)),
        ["StopUsing"] = (typeof(StopUsingRequest), typeof(StopUsingResponse), "StopUsing", XName.Get("StopUsingResponse", Responses)),
        ["Parking"] = (typeof(ParkingRequest), typeof(ParkingResponse), "Parking", XName.Get("ParkingResponseData", Responses)),
    };

    // Answers one SOAP request: (HTTP status, envelope).
    public static (int, string) Call(Service service, string action, string envelope)
    {
        XElement answer;
        try
        {
            var op = (action ?? "").Trim('"');
            op = op.StartsWith("CarSharing/") ? op["CarSharing/".Length..] : op;
            if (!ops.TryGetValue(op, out var x)) throw new Refusal("Unknown action " + action);
            var part = XDocument.Parse(envelope).Root.Element(Env + "Body").Elements().First();
            // TestLogin is a wrapped operation: its token is the wrapper's child element.
            if (op == "TestLogin") part = part.Elements().First();
            var req = Read(part, x.Req);
            var res = JsonConvert.DeserializeObject(service.Call(x.Op, JsonConvert.SerializeObject(req)), x.Res);
            if (res is ErrorInfo e && op == "TestLogin")
                res = new SoapErrorInfo { IsSuccess = !e.IsError, ErrorDescription = e.IsError ? e.ErrorMessage : e.SuccessMessage, ErrorCode = int.TryParse(e.ErrorCode, out var c) ? c : 0 };
            answer = Write(res, x.Answer);
            if (op == "TestLogin") answer = new XElement(XName.Get("TestLoginResponse", Tempuri), answer);
        }
        catch (Exception e) when (e is Refusal || e is System.Xml.XmlException || e is InvalidOperationException || e is NullReferenceException)
        {
            return (500, Envelope(new XElement(Env + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", e.Message))));
        }
        return (200, Envelope(answer));
    }

    static string Envelope(XElement body) =>
        new XElement(Env + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Env), new XElement(Env + "Body", body)).ToString(SaveOptions.DisableFormatting);

    // The body element's children are the fields of the type, in the element's namespace.
    static object Read(XElement part, Type type)
    {
        var ns = part.Name.NamespaceName;
        var el = new XElement(XName.Get(type.Name, ns), part.Nodes());
        return new XmlSerializer(type, ns).Deserialize(el.CreateReader());
    }

    static XElement Write(object value, XName name)
    {
        var doc = new XDocument();
        using (var w = doc.CreateWriter()) new XmlSerializer(value.GetType(), name.NamespaceName).Serialize(w, value);
        doc.Root.Name = name;
        return doc.Root;
    }
}
