/*
 * Central table of REST endpoint addresses and a few app-wide values. Private constants hold
 * endpoint names; SetUrl stores the base address and secret hash, then builds every public RestApi
 * field as base plus one name. Until SetUrl runs, those fields are null, so it has to be called
 * before any request address is read. The class also keeps the last known map position read by
 * MapsOS, a position flag and two file names, all as mutable static state shared across the
 * process.
 */
using Mapsui.Geometries;

namespace Scooter.Repo.Shared.Tools
{
    public static class Consts
    {
        /// <summary>
        /// Endpoint names only; SetUrl appends each to the base address. Despite the suffix,
        /// FreeDevicesUrl and TestLoginUrl hold bare names such as "GetAllFreeDevices", not full
        /// addresses. Changing a value here changes the path used by the matching RestApi field.
        /// </summary>
        private const string FreeDevicesUrl = "GetAllFreeDevices";
        private const string TestLoginUrl = "TestLogin";
        private const string RecoverPassword = "RecoverPassword";
        private const string GetMyAccount = "GetMyAccount";
        private const string Parking = "Parking";
        private const string Reservation = "Reservation";
        private const string StartUsing = "StartUsing";
        private const string StopUsing = "StopUsing";
        private const string UnReservation = "UnReservation";
        private const string GetAreas = "GetAreas";
        private const string GetDeviceInfo = "GetDeviceInfo";
        private const string GetDeviceInfoByNumber = "GetDeviceInfoByNumber";
        private const string UpdateUser = "UpdateUser";
        private const string GetUserHistory = "GetUserHistory";
        private const string GetUser = "GetUser";
        private const string GetUserConsents = "GetUserConsents";
        private const string SaveUserConsents = "SaveUserConsents";
        private const string StartPayment = "StartPayment";
        private const string Register = "Register";        
        private const string RegisterEx = "RegisterEx";        
        private const string StopParkingStartUsing = "StopParkingStartUsing";
        private const string GetAllMapObjects = "GetAllMapObjects";
        private const string GetServicePoint = "GetServicePoint";
        private const string GetInterestingPlace = "GetInterestingPlace";
        /// <summary>
        /// The Admin-prefixed names follow the same pattern; AdminTestLoginUrl holds
        /// "AdminTestLogin" and feeds RestApiAdminTestLoginUrl.
        /// </summary>
        private const string AdminGetDeviceInfo="AdminGetDeviceInfo";
        private const string AdminGetDevices="AdminGetDevices";
        private const string AdminGetUserInfo="AdminGetUserInfo";
        private const string AdminGetUsersInfo="AdminGetUsersInfo";
        private const string AdminGetRentalSummary="AdminGetRentalSummary";
        private const string AdminRentDevice="AdminRentDevice";
        private const string AdminSaveUserInfo="AdminSaveUserInfo";
        private const string AdminStartService="AdminStartService";
        private const string AdminStopService="AdminStopService";
        private const string AdminStopUsing="AdminStopUsing";
        private const string AdminTestLoginUrl="AdminTestLogin";
        private const string AdminAcceptDirectly="AdminAcceptDirectly";
        private const string AddDeviceNote="AddDeviceNote";
        private const string SaveCard="SaveCard";
        private const string RemoveCard="RemoveCard";
        private const string UpdateUsingCard = "UpdateUsingCard";
        private const string GetCardData = "GetCardData";
        private const string UsePromotionCode = "UsePromotionCode";


        /// <summary>
        /// A new endpoint needs a constant here, a public field below and an assignment in SetUrl;
        /// without the assignment its field stays null.
        /// </summary>
        private const string SetLanguage = "SetLanguage";
        private const string SetLightOnOff = "SetLightOnOff";
        private const string OpenTrunk = "OpenTrunk";



        private const string TryLoginByFacebook = "TryLoginByFacebook";

        /// <summary>
        /// Base address, set only by SetUrl; private, so other code sees it only through the
        /// composed RestApi fields.
        /// </summary>
        private static string Url;        
        /// <summary>
        /// Stored as passed to SetUrl and open to reads and writes from anywhere; nothing in this
        /// class uses it after storing it.
        /// </summary>
        public static string SecretHash;

        /// <summary>
        /// Full endpoint addresses, each null until SetUrl runs and then equal to the base plus one
        /// name. Being public and non-readonly, any code can overwrite one, and a later SetUrl call
        /// resets all of them.
        /// </summary>
        public static string RestApiGetAllFreeDevicesUrl;
        public static string RestApiTestLoginUrl;
        public static string RestApiRecoverPasswordUrl;
        public static string RestApiGetMyAccount;
        public static string RestApiParking;
        public static string RestApiReservation;
        /// <summary>
        /// Built from StartUsing, despite the Get in its name.
        /// </summary>
        public static string RestApiGetStartUsing;
        public static string RestApiStopUsing;
        public static string RestApiUnReservation;
        public static string RestApiGetAreas;
        public static string RestApiGetDeviceInfo;
        public static string RestApiGetDeviceInfoByNumber;
        public static string RestApiUpdateUser;
        public static string RestApiGetUserHistory;
        public static string RestApiGetUser;
        public static string RestApiGetUserConsents;
        public static string RestApiSaveUserConsents;
        public static string RestApiStartPayment;
        public static string RestApiRegister;
        public static string RestApiRegisterEx;
        public static string RestApiStopParkingStartUsing;
        public static string RestApiGetAllMapObjectsUrl;
        public static string RestApiGetServicePointUrl;
        public static string RestApiGetInterestingPlaceUrl;
        public static string RestApiAdminGetDeviceInfo;
        public static string RestApiAdminGetDevices;
        public static string RestApiAdminGetUserInfo;
        public static string RestApiAdminGetUsersInfo;
        public static string RestApiAdminGetRentalSummary;
        public static string RestApiAdminRentDevice;
        public static string RestApiAdminSaveUserInfo;
        public static string RestApiAdminStartService;
        public static string RestApiAdminStopService;
        public static string RestApiAdminStopUsing;
        public static string RestApiAdminTestLoginUrl;
        public static string RestApiAdminAcceptDirectlyUrl;
        public static string RestApiAddDeviceNoteUrl;
        public static string RestApiSaveCardUrl;
        public static string RestApiRemoveCardUrl;
        public static string RestApiUpdateUsingCardUrl;
        public static string RestApiGetCardDataUrl;
        public static string RestApiUsePromotionCodeUrl;
        public static string RestApiSetLanguageUrl;
        public static string RestApiSetLightOnOffUrl;
        public static string RestApiOpenTrunkUrl;

        public static string RestApiTryLoginByFacebook;
        

        /// <summary>
        /// Read by MapsOS.GetLastKnownPosition, which uses it in place of the coordinates it is
        /// given whenever it is not null, treating X as longitude and Y as latitude.
        /// </summary>
        public static Point LastKnowPosition { get; set; }
        /// <summary>
        /// A separate flag that nothing in this class sets or reads, and it is not kept in step
        /// with LastKnowPosition here.
        /// </summary>
        public static bool IsKnowPosition { get; set; }

        /// <summary>
        /// File names with no directory part; they are plain static fields rather than constants,
        /// so they can be reassigned at run time.
        /// </summary>
        public static string PermissionLoginFileName = "LorraLiaCarcharingPermissionLogin.txt";
        public static string UserCultureFileName = "LorraLiaCarcharingUserCulture.txt";


        /// <summary>
        /// Must run before any RestApi field is read. It joins by plain concatenation with no
        /// separator, so the base must end with one: base "api/" gives "api/GetAreas", while "api"
        /// gives "apiGetAreas". A null base yields the bare names, since C# treats a null operand
        /// of string + as empty.
        /// </summary>
        public static void SetUrl(string url, string secretHash)
        {
            Url = url;
            SecretHash = secretHash;

            // The order of these assignments does not matter, because each one reads only Url and
            // one constant.
            RestApiGetAllFreeDevicesUrl = Url + FreeDevicesUrl;
            RestApiTestLoginUrl = Url + TestLoginUrl;
            RestApiRecoverPasswordUrl = Url + RecoverPassword;
            RestApiGetMyAccount = Url + GetMyAccount;
            RestApiParking = Url + Parking;
            RestApiReservation = Url + Reservation;
            RestApiGetStartUsing = Url + StartUsing;
            RestApiStopUsing = Url + StopUsing;
            RestApiUnReservation = Url + UnReservation;
            RestApiGetAreas = Url + GetAreas;
            RestApiGetDeviceInfo = Url + GetDeviceInfo;
            RestApiGetDeviceInfoByNumber = Url + GetDeviceInfoByNumber;
            RestApiUpdateUser = Url + UpdateUser;
            RestApiGetUserHistory = Url + GetUserHistory;
            RestApiGetUser = Url + GetUser;
            RestApiGetUserConsents = Url + GetUserConsents;
            RestApiSaveUserConsents = Url + SaveUserConsents;
            RestApiStartPayment = Url + StartPayment;
            RestApiRegister = Url + Register;
            RestApiRegisterEx = Url + RegisterEx;
            RestApiStopParkingStartUsing = Url + StopParkingStartUsing;
            RestApiGetAllMapObjectsUrl = Url + GetAllMapObjects;
            RestApiGetServicePointUrl = Url + GetServicePoint;
            RestApiGetInterestingPlaceUrl = Url + GetInterestingPlace;

            // Admin addresses are built the same way; RestApiAddDeviceNoteUrl joins this group but
            // has no Admin prefix.
            RestApiAdminGetDeviceInfo = Url + AdminGetDeviceInfo;
            RestApiAdminGetDevices = Url + AdminGetDevices;
            RestApiAdminGetUserInfo = Url + AdminGetUserInfo;
            RestApiAdminGetUsersInfo = Url + AdminGetUsersInfo;
            RestApiAdminGetRentalSummary = Url + AdminGetRentalSummary;
            RestApiAdminRentDevice = Url + AdminRentDevice;
            RestApiAdminSaveUserInfo = Url + AdminSaveUserInfo;
            RestApiAdminStartService = Url + AdminStartService;
            RestApiAdminStopService = Url + AdminStopService;
            RestApiAdminStopUsing = Url + AdminStopUsing;
            RestApiAdminTestLoginUrl = Url + AdminTestLoginUrl;
            RestApiAdminAcceptDirectlyUrl = Url + AdminAcceptDirectly;
            RestApiAddDeviceNoteUrl = Url + AddDeviceNote;

            // Card and promotion code addresses, built as base plus name like the rest.
            RestApiSaveCardUrl = Url + SaveCard;
            RestApiRemoveCardUrl = Url + RemoveCard;
            RestApiUpdateUsingCardUrl = Url + UpdateUsingCard;
            RestApiGetCardDataUrl = Url + GetCardData;
            RestApiUsePromotionCodeUrl = Url + UsePromotionCode;

            RestApiSetLanguageUrl = Url + SetLanguage;
            RestApiSetLightOnOffUrl = Url + SetLightOnOff;
            RestApiOpenTrunkUrl = Url + OpenTrunk;

            // Last assignment; after it, every public RestApi field declared above holds base plus
            // name.
            RestApiTryLoginByFacebook = Url + TryLoginByFacebook;
        }
    }
}
