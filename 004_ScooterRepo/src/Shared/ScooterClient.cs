/*
 * Wraps a JSON-over-HTTP service API with one async method per endpoint, all funnelling into the
 * private generic PostAsync. Each public method either builds a request object from its arguments
 * or takes a ready one. It then passes that request and an endpoint URL from Consts to PostAsync,
 * which serializes with Newtonsoft.Json, POSTs it and deserializes the body into the response
 * type. Calls that identify a user or admin carry an IdentityToken; anonymous calls carry
 * Consts.SecretHash instead. A non-success HTTP status comes back as default(T1), which is null
 * for class types, rather than as an exception, so callers must check for it. The _client and
 * _response fields are shared by every call on an instance and are overwritten by each one.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;
using System.Collections.Generic;
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared.ScooterServices.Common;
using Scooter.Repo.Shared.ScooterServices.Areas;
using Scooter.Repo.Shared.ScooterServices.StartPayment;
using Scooter.Repo.Shared.ScooterServices.SaveUserConsents;
using Scooter.Repo.Shared.ScooterServices.GetUserConsents;
using Scooter.Repo.Shared.ScooterServices.GetUserHistory;
using Scooter.Repo.Shared.ScooterServices.SetLanguage;
using Scooter.Repo.Shared.ScooterServices.GetMyAccountData;
using Scooter.Repo.Shared.ScooterServices.GetMaps;
using Scooter.Repo.Shared.Tools;
using Scooter.Repo.ScooterServices;
using Scooter.Repo.ScooterServices.GetAllMapObjects;
using Scooter.Repo.ScooterServices.GetServicePoint;
using Scooter.Repo.ScooterServices.GetInterestingPlace;
using Scooter.Repo.ScooterServices.Reservation;
using Scooter.Repo.ScooterServices.StopUsing;
using Scooter.Repo.ScooterServices.StartUsing;
using Scooter.Repo.ScooterServices.Register;
using Scooter.Repo.ScooterServices.Parking;
using Scooter.Repo.ScooterServices.GetDeviceInfo;
using Scooter.Repo.ScooterServices.GetDeviceInfoByNumber;
using Scooter.Repo.ScooterServices.AdminGetUsersInfo;
using Scooter.Repo.ScooterServices.AdminGetDeviceInfo;
using Scooter.Repo.ScooterServices.AdminGetDevices;
using Scooter.Repo.ScooterServices.AdminStopUsing;
using Scooter.Repo.ScooterServices.AdminGetUserInfo;
using Scooter.Repo.ScooterServices.AdminGetRentalSummary;
using Scooter.Repo.ScooterServices.AdminRentDevice;
using Scooter.Repo.ScooterServices.AdminStopService;
using Scooter.Repo.ScooterServices.AdminStartService;
using Scooter.Repo.ScooterServices.AdminSaveUserInfo;
using Scooter.Repo.ScooterServices.AddDeviceNote;
using Scooter.Repo.ScooterServices.SaveCard;
using Scooter.Repo.ScooterServices.RemoveCard;
using Scooter.Repo.ScooterServices.UpdateUsingCard;
using Scooter.Repo.ScooterServices.GetCardData;
using Scooter.Repo.ScooterServices.UsePromotionCode;
using Scooter.Repo.ScooterServices.AdminAcceptDirectly;
using Scooter.Repo.ScooterServices.OpenTrunk;
using Scooter.Repo.ScooterServices.UnReservation;
using Scooter.Repo.ScooterServices.SetLightOnOff;

namespace Scooter.Repo.Shared
{
	public class ScooterClient
	{
		/// <summary>
		/// Replaced with a fresh HttpClient on every PostAsync call, so it only ever holds the
		/// client of the most recent request.
		/// </summary>
		HttpClient _client;
		/// <summary>
		/// Holds the response of the most recent PostAsync call; each call overwrites it before
		/// reading its content.
		/// </summary>
		HttpResponseMessage _response;

		/// <summary>
		/// T1 is the type the response body is deserialized into and T2 is the request type
		/// serialized as the body. A success status (2xx) yields the deserialized body, and any
		/// other status yields default(T1), so a 404 or 500 looks the same to callers as a null
		/// body. Network failures and timeouts are not caught here, so they propagate as exceptions
		/// from HttpClient.PostAsync to the caller.
		/// </summary>
		private async Task<T1> PostAsync<T1, T2> (T2 request, string restApiUrl)
		{
			_client = new HttpClient ();
			// Two minutes thirty seconds, i.e. 150 seconds; a request still pending after that is
			// cancelled by HttpClient with an exception instead of returning a default.
			_client.Timeout = new TimeSpan (0, 2, 30);
			// The whole request object becomes the JSON body, sent as UTF-8 with the
			// application/json content type.
			var postData = new StringContent (JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
			_response = await _client.PostAsync (restApiUrl, postData);
			if (_response.IsSuccessStatusCode)
				return JsonConvert.DeserializeObject<T1>(await _response.Content.ReadAsStringAsync ());
			else
				return default(T1);
		}

		#region Admin requests

		/// <summary>
		/// Admin lookup of one device by its number; the token authorizes the admin call.
		/// </summary>
		public async Task<AdminGetDeviceInfoResponse> AdminGetDeviceInfo(string deviceNumber, IdentityToken identityToken){
			var request = new AdminGetDeviceInfoRequest{
				DeviceNumber = deviceNumber,
				IdentityToken = identityToken
			};
			return await PostAsync<AdminGetDeviceInfoResponse, AdminGetDeviceInfoRequest>(request, Consts.RestApiAdminGetDeviceInfo);
		}




		public async Task<AdminGetDevicesResponse> AdminGetDevices(IdentityToken identityToken){
			var request = new AdminGetDevicesRequest{
				IdentityToken = identityToken
			};
			return await PostAsync<AdminGetDevicesResponse, AdminGetDevicesRequest>(request, Consts.RestApiAdminGetDevices);
		}



		/// <summary>
		/// Sends the same device-number-plus-token shape as AdminStartService and AdminStopService;
		/// only the endpoint differs.
		/// </summary>
		public async Task<AdminStopUsingResponse> AdminStopUsing(string deviceNumber, IdentityToken identityTokens){
			var request = new AdminStopUsingRequest{
				DeviceNumber = deviceNumber,
				IdentityToken = identityTokens
			};
			return await PostAsync<AdminStopUsingResponse, AdminStopUsingRequest>(request, Consts.RestApiAdminStopUsing);
		}



		/// <summary>
		/// The pesel value is passed through unchanged as the request's Pesel field.
		/// </summary>
		public async Task<AdminGetUserInfoResponse> AdminGetUserInfo(string pesel, IdentityToken identityToken){
			var request = new AdminGetUserInfoRequest{
				Pesel = pesel,
				IdentityToken = identityToken
			};
			return await PostAsync<AdminGetUserInfoResponse, AdminGetUserInfoRequest>(request, Consts.RestApiAdminGetUserInfo);
		}


		/// <summary>
		/// The request keys on both a user id and a device id, so both must refer to existing
		/// records on the server for a meaningful summary.
		/// </summary>
		public async Task<AdminGetRentalSummaryResponse> AdminGetRentalSummary(int userId, int deviceId, IdentityToken identityToken){
			var request = new AdminGetRentalSummaryRequest{
				DeviceId = deviceId,
				UserId = userId,
				IdentityToken = identityToken
			};
			return await PostAsync<AdminGetRentalSummaryResponse, AdminGetRentalSummaryRequest>(request, Consts.RestApiAdminGetRentalSummary);
		}

		/// <summary>
		/// All four ids are copied unchanged into the request; no range or zero checks are done
		/// before sending.
		/// </summary>
		public async Task<AdminRentDeviceResponse> AdminRentDevice(int userId, int deviceId, int packageId, int tourId, IdentityToken identityToken){
			var request = new AdminRentDeviceRequest{
				DeviceId = deviceId,
				UserId = userId,
				PackageId = packageId,
				TourId = tourId,
				IdentityToken = identityToken
			};
			return await PostAsync<AdminRentDeviceResponse, AdminRentDeviceRequest>(request, Consts.RestApiAdminRentDevice);
		}


		public async Task<AdminStopServiceResponse> AdminStopService(string deviceNumber, IdentityToken identityTokens){
			var request = new AdminStopServiceRequest{
				DeviceNumber = deviceNumber,
				IdentityToken = identityTokens
			};
			return await PostAsync<AdminStopServiceResponse, AdminStopServiceRequest>(request, Consts.RestApiAdminStopService);
		}


		public async Task<AdminStartServiceResponse> AdminStartService(string deviceNumber, IdentityToken identityTokens){
			var request = new AdminStartServiceRequest{
				DeviceNumber = deviceNumber,
				IdentityToken = identityTokens
			};
			return await PostAsync<AdminStartServiceResponse, AdminStartServiceRequest>(request, Consts.RestApiAdminStartService);
		}


		/// <summary>
		/// The caller supplies the full request, including its IdentityToken, because nothing is
		/// added here.
		/// </summary>
		public async Task<AdminSaveUserInfoResponse> AdminSaveUserInfo(AdminSaveUserInfoRequest request){
			return await PostAsync<AdminSaveUserInfoResponse, AdminSaveUserInfoRequest>(request, Consts.RestApiAdminSaveUserInfo);
		}

		#endregion


		/// <summary>
		/// Maps the DeviceNote onto the request field names: ProblemDescription becomes
		/// Description, ImageBase64 becomes Pircture and DeviceRegistrationNumber becomes
		/// RegisterNumber. A null deviceNote throws NullReferenceException before any request is
		/// sent.
		/// </summary>
		public async Task<AddDeviceNoteResponse> AddDeviceNote(IdentityToken identityToken, DeviceNote deviceNote){
			var request = new AddDeviceNoteRequest{
				IdentityToken = identityToken,
				Description = deviceNote.ProblemDescription,
				Pircture = deviceNote.ImageBase64,
				RegisterNumber = deviceNote.DeviceRegistrationNumber
			};
			return await PostAsync<AddDeviceNoteResponse, AddDeviceNoteRequest>(request, Consts.RestApiAddDeviceNoteUrl);
		}

		/// <summary>
		/// Card operations take complete request objects from the caller and add nothing to them.
		/// </summary>
		public async Task<SaveCardResponse> SaveCard(SaveCardRequest request){
			return await PostAsync<SaveCardResponse, SaveCardRequest>(request, Consts.RestApiSaveCardUrl);
		}


		public async Task<RemoveCardResponse> RemoveCard(RemoveCardRequest request){
			return await PostAsync<RemoveCardResponse, RemoveCardRequest>(request, Consts.RestApiRemoveCardUrl);
		}


		public async Task<UpdateUsingCardResponse> UpdateUsingCard(UpdateUsingCardRequest request){
			return await PostAsync<UpdateUsingCardResponse, UpdateUsingCardRequest>(request, Consts.RestApiUpdateUsingCardUrl);
		}

		public async Task<GetCardDataResponse> GetCardData(GetCardDataRequest request){
			return await PostAsync<GetCardDataResponse, GetCardDataRequest>(request, Consts.RestApiGetCardDataUrl);
		}

		/// <summary>
		/// The promotion code goes out exactly as given, with no trimming or validation.
		/// </summary>
		public async Task<UsePromotionCodeResponse> UsePromotionCode(string promotionCode, IdentityToken identityToken){
			var request = new UsePromotionCodeRequest{
				IdentityToken = identityToken,
				PromotionCode = promotionCode
			};
			return await PostAsync<UsePromotionCodeResponse, UsePromotionCodeRequest>(request, Consts.RestApiUsePromotionCodeUrl);
		}
		/// <summary>
		/// Convenience overload: builds a request carrying only Consts.SecretHash and delegates to
		/// the overload that takes a request.
		/// </summary>
		public async Task<GetAllMapObjectsResponse> GetAllMapObjects(){


			var request = new GetAllMapObjectsRequest
			{
				SecretHash = Consts.SecretHash
			};
			return await GetAllMapObjects(request);
		}

		/// <summary>
		/// Callers that need extra request fields can build the request themselves and call this
		/// overload directly.
		/// </summary>
		public async Task<GetAllMapObjectsResponse> GetAllMapObjects(GetAllMapObjectsRequest request)
		{
			return await PostAsync<GetAllMapObjectsResponse, GetAllMapObjectsRequest>(request, Consts.RestApiGetAllMapObjectsUrl);
		}

		/// <summary>
		/// Anonymous lookup: no user token, only the shared SecretHash plus the id.
		/// </summary>
		public async Task<GetServicePointResponse> GetServicePoint(int servicePointId)
		{
			var request = new GetServicePointRequest
			{
				ServicePointId = servicePointId,
				SecretHash = Consts.SecretHash
			};
			return await PostAsync<GetServicePointResponse, GetServicePointRequest>(request, Consts.RestApiGetServicePointUrl);
		}

		public async Task<GetInterestingPlaceResponse> GetInterestingPlace(int interestingPlaceId)
		{
			var request = new GetInterestingPlaceRequest
			{
				InterestingPlaceId = interestingPlaceId,
				SecretHash = Consts.SecretHash
			};
			return await PostAsync<GetInterestingPlaceResponse, GetInterestingPlaceRequest>(request, Consts.RestApiGetInterestingPlaceUrl);
		}

		/// <summary>
		/// Packs the user's e-mail, OS string and decimal coordinates together with SecretHash,
		/// then delegates to the request overload so both paths hit the same URL.
		/// </summary>
		public async Task<GetAllFreeDevicesResponse> GetAllFreeDevices(string userMail, string os, decimal lat, decimal lon)
		{
			var request = new GetAllFreeDevicesRequest
			{
				SecretHash = Consts.SecretHash,
				UserEmail = userMail,
				Os = os,
				Lat = lat,
				Lon = lon
			};
			return await GetAllFreeDevices(request);
		}

		public async Task<GetAllFreeDevicesResponse> GetAllFreeDevices(GetAllFreeDevicesRequest request)
		{
			return await PostAsync<GetAllFreeDevicesResponse, GetAllFreeDevicesRequest>(request, Consts.RestApiGetAllFreeDevicesUrl);
		}

		/// <summary>
		/// Reservation needs a signed-in user; UnReservation is the matching call that releases it.
		/// </summary>
		public async Task<ReservationResponse> Reservation(int deviceId, IdentityToken identityToken)
		{
			var request = new ReservationRequest
			{
				DeviceId = deviceId,
				IdentityToken = identityToken
			};
			return await PostAsync<ReservationResponse, ReservationRequest>(request, Consts.RestApiReservation);
		}

		public async Task<StopUsingResponse> StopUsing (StopUsingRequest request){
			return await PostAsync<StopUsingResponse, StopUsingRequest>(request, Consts.RestApiStopUsing);
		}

		/// <summary>
		/// Builds the request from the id and token, then reuses the request-taking StopUsing so
		/// both overloads post to RestApiStopUsing.
		/// </summary>
		public async Task <StopUsingResponse> StopUsing(int deviceId, IdentityToken identityToken){
			var request = new StopUsingRequest{
				DeviceId = deviceId,
				IdentityToken = identityToken
			};
			return await StopUsing(request);
		}

		public async Task <StartUsingResponse> StartUsing(int deviceId, IdentityToken identityToken){
			var request = new StartUsingRequest{
				DeviceId = deviceId,
				IdentityToken = identityToken
			};
			return await PostAsync<StartUsingResponse, StartUsingRequest>(request, Consts.RestApiGetStartUsing);
		}

		/// <summary>
		/// Sends the same StartUsingRequest shape as StartUsing but to
		/// RestApiStopParkingStartUsing, so the server decides the different behaviour from the
		/// endpoint alone.
		/// </summary>
		public async Task <StartUsingResponse> StopParkingStartUsing(int deviceId, IdentityToken identityToken){
			var request = new StartUsingRequest{
				DeviceId = deviceId,
				IdentityToken = identityToken
			};
			return await PostAsync<StartUsingResponse, StartUsingRequest>(request, Consts.RestApiStopParkingStartUsing);
		}

		/// <summary>
		/// Writes SecretHash into the caller's own request object before posting, so the caller's
		/// instance is changed as a side effect.
		/// </summary>
		public async Task<StartRegisterResponse> Register (StartRegisterRequest rr)
		{
			rr.SecretHash = Consts.SecretHash;
			return await PostAsync<StartRegisterResponse, StartRegisterRequest>(rr, Consts.RestApiRegister);
		}

		/// <summary>
		/// Same pattern as Register, including the side effect on rr, aimed at the RegisterEx
		/// endpoint with its own request and response types.
		/// </summary>
		public async Task<StartRegisterExResponse> RegisterEx(StartRegisterExRequest rr)
		{
			rr.SecretHash = Consts.SecretHash;
			return await PostAsync<StartRegisterExResponse, StartRegisterExRequest>(rr, Consts.RestApiRegisterEx);

		}

		/// <summary>
		/// Posts the device id and token to RestApiParking; resuming from this state goes through
		/// StopParkingStartUsing.
		/// </summary>
		public async Task <ParkingResponse> Parking(int deviceId, IdentityToken identityToken){
			var request = new ParkingRequest{
				DeviceId = deviceId,
				IdentityToken = identityToken
			};
			return await PostAsync<ParkingResponse, ParkingRequest>(request, Consts.RestApiParking);
		}

		/// <summary>
		/// Copies Lat and Lon out of gpsPoints into the request; a null gpsPoints throws before
		/// anything is sent.
		/// </summary>
		public async Task<GetDeviceInfoResponse> GetDeviceInfo(int deviceId, GpsPoints gpsPoints, IdentityToken identityToken)
		{
			var request = new GetDeviceInfoRequest
			{
				DeviceId = deviceId,
				Lat = gpsPoints.Lat,
				Lon = gpsPoints.Lon,
				IdentityToken = identityToken
			};
			return await PostAsync<GetDeviceInfoResponse, GetDeviceInfoRequest>(request, Consts.RestApiGetDeviceInfo);
		}

		/// <summary>
		/// The sideNumber argument is sent as the request's DeviceNumber field.
		/// </summary>
		public async Task<GetDeviceInfoByNumberResponse> GetDeviceInfoByNumber(string sideNumber,  IdentityToken identityToken)
		{
			var request = new GetDeviceInfoByNumberRequest
			{
				DeviceNumber = sideNumber,
				IdentityToken = identityToken
			};
			return await PostAsync<GetDeviceInfoByNumberResponse, GetDeviceInfoByNumberRequest>(request, Consts.RestApiGetDeviceInfoByNumber);
		}

		/// <summary>
		/// The IdentityToken itself is the JSON body here; there is no wrapper request object.
		/// </summary>
		public async Task<MyAccount> GetMyAccount (IdentityToken identityToken){
			return await PostAsync<MyAccount, IdentityToken>(identityToken, Consts.RestApiGetMyAccount);
		}



		#region RestApi Version 2.0

		/// <summary>
		/// Consent calls take complete request objects, and any authentication they need must
		/// already be set by the caller.
		/// </summary>
		public async Task<GetUserConsentsResponse> GetUserConsents(GetUserConsentsRequest request){
			return await PostAsync<GetUserConsentsResponse, GetUserConsentsRequest>(request, Consts.RestApiGetUserConsents);
		}

		public async Task<SaveUserConsentsResponse> SaveUserConsents(SaveUserConsentsRequest request){
			return await PostAsync<SaveUserConsentsResponse, SaveUserConsentsRequest>(request, Consts.RestApiSaveUserConsents);
		}

		/// <summary>
		/// Wraps the token in a GetUserHistoryRequest; the result is whatever the history endpoint
		/// returns, or null on a non-success status.
		/// </summary>
		public async Task<GetUserHistoryResponse> GetUserHistory(IdentityToken identityToken){
			var request = new GetUserHistoryRequest{
				IdentityToken = identityToken
			};
			return await PostAsync<GetUserHistoryResponse, GetUserHistoryRequest>(request, Consts.RestApiGetUserHistory);
		}

		/// <summary>
		/// Reads account data from RestApiGetUser, while SaveMyAccountData writes to
		/// RestApiUpdateUser; the two share the MyAccountDataDto shape.
		/// </summary>
		public async Task<GetMyAccountDataResponse> GetMyAccountData(IdentityToken identityToken){
			var request = new GetMyAccountDataRequest{
				IdentityToken = identityToken
			};
			return await PostAsync<GetMyAccountDataResponse, GetMyAccountDataRequest>(request, Consts.RestApiGetUser);
		}

		/// <summary>
		/// Sends the DTO as given together with the token, so all fields the server needs must
		/// already be filled in.
		/// </summary>
		public async Task<SaveMyAccountDataResponse> SaveMyAccountData(IdentityToken identityToken, MyAccountDataDto myAccountDataDto){
			var request = new SaveMyAccountDataRequest{
				IdentityToken = identityToken,
				MyAccountDataDto = myAccountDataDto
			};
			return await PostAsync<SaveMyAccountDataResponse, SaveMyAccountDataRequest>(request, Consts.RestApiUpdateUser);
		}

		/// <summary>
		/// Returns the users-info response for the given pesel, unlike AdminGetUserInfo, which
		/// takes the same inputs but uses its own request, response and endpoint.
		/// </summary>
		public async Task<AdminGetUsersInfoResponse> AdminGetUsersInfo(string pesel, IdentityToken identityToken){
			var request = new AdminGetUsersInfoRequest{
				Pesel = pesel,
				IdentityToken = identityToken
			};
			return await PostAsync<AdminGetUsersInfoResponse, AdminGetUsersInfoRequest>(request, Consts.RestApiAdminGetUsersInfo);
		}

		/// <summary>
		/// Anonymous call that authenticates only with SecretHash.
		/// </summary>
		public async Task<GetAreasResponse> GetAreas(){
			var request = new GetAreasRequest{
				SecretHash = Consts.SecretHash
			};
			return await PostAsync<GetAreasResponse, GetAreasRequest>(request, Consts.RestApiGetAreas);
		}


		/// <summary>
		/// Uses the same type for the request and the response, posting it to
		/// RestApiGetAllFreeDevicesUrl.
		/// </summary>
		public async Task<GetDeviceInfoResponse> GetDeviceInfo(GetDeviceInfoResponse request)
		{
			return await PostAsync<GetDeviceInfoResponse, GetDeviceInfoResponse>(request, Consts.RestApiGetAllFreeDevicesUrl);
		}


		/// <summary>
		/// The decimal amount is sent unchanged as Amount; the response is whatever
		/// RestApiStartPayment returns for that token and amount.
		/// </summary>
		public async Task<StartPaymentResponse> StartPayment(IdentityToken token, decimal value)
		{
			var request = new StartPaymentRequest
			{
				IdentityToken = token,
				Amount = value
			};
			return await PostAsync<StartPaymentResponse, StartPaymentRequest>(request, Consts.RestApiStartPayment);
		}

		#endregion

		#region RestApi Version 2.1

		/// <summary>
		/// The 2.1 calls deserialize straight into ErrorInfo, so a null result means a non-success
		/// HTTP status rather than an error reported in the body.
		/// </summary>
		public async Task<ErrorInfo> AdminAcceptDirectly(string deviceNumber, IdentityToken identityToken)
		{
			var request = new AdminAcceptDirectlyRequest
			{
				DeviceNumber = deviceNumber,
				IdentityToken = identityToken
			};
			return await PostAsync<ErrorInfo, AdminAcceptDirectlyRequest>(request, Consts.RestApiAdminAcceptDirectlyUrl);
		}

		/// <summary>
		/// The lang string is passed through as Lang without any check against a list of languages.
		/// </summary>
		public async Task<ErrorInfo> SetLanguage(string lang, IdentityToken identityToken)
		{
			var request = new SetLanguageRequest
			{
				Lang = lang,
				IdentityToken = identityToken
			};
			return await PostAsync<ErrorInfo, SetLanguageRequest>(request, Consts.RestApiSetLanguageUrl);
		}

		/// <summary>
		/// lightOn true requests the light on and false requests it off; both cases go to the same
		/// endpoint.
		/// </summary>
		public async Task<ErrorInfo> SetLightOnOff(int deviceId, bool lightOn, IdentityToken identityToken)
		{
			var request = new SetLightOnOffRequest
			{
				DeviceId = deviceId,
				LightOn = lightOn,
				IdentityToken = identityToken
			};
			return await PostAsync<ErrorInfo, SetLightOnOffRequest>(request, Consts.RestApiSetLightOnOffUrl);
		}

		/// <summary>
		/// Releases a reservation made through Reservation, using the same id-plus-token request
		/// shape.
		/// </summary>
		public async Task<ErrorInfo> UnReservation(int deviceId, IdentityToken identityToken)
		{
			var request = new UnReservationRequest
			{
				DeviceId = deviceId,
				IdentityToken = identityToken
			};
			return await PostAsync<ErrorInfo, UnReservationRequest>(request, Consts.RestApiUnReservation);

		}

		/// <summary>
		/// Posts the bare token as the body; the ErrorInfo result reports whether the server
		/// accepted it.
		/// </summary>
		public async Task<ErrorInfo> TestLogin(IdentityToken token)
		{
			return await PostAsync<ErrorInfo, IdentityToken>(token, Consts.RestApiTestLoginUrl);
		}

		/// <summary>
		/// Sends the token as the body, like TestLogin, but to RestApiRecoverPasswordUrl.
		/// </summary>
		public async Task<ErrorInfo> RecoverPassword(IdentityToken token)
		{
			return await PostAsync<ErrorInfo, IdentityToken>(token, Consts.RestApiRecoverPasswordUrl);
		}

		/// <summary>
		/// Admin counterpart of TestLogin: same body, different endpoint.
		/// </summary>
		public async Task<ErrorInfo> AdminTestLogin(IdentityToken token)
		{
			return await PostAsync<ErrorInfo, IdentityToken>(token, Consts.RestApiAdminTestLoginUrl);
		}

		/// <summary>
		/// Makes no network call and reads no device sensor. It returns one point from a hardcoded
		/// list, with the index chosen by a new Random on each call.
		/// </summary>
		public GpsPoints GetActualLocalisation()
		{
			var rnd = new Random();
			// Random.Next treats its upper bound as exclusive, so location is always 0, 1, 2 or 3.
			int location = rnd.Next(0, 4);
			List<GpsPoints> locations = new List<GpsPoints>
			{
				new GpsPoints {Lat = 52.2127475m, Lon = 21.107886m}, 
				new GpsPoints {Lat = 52.3127475m, Lon = 21.117886m}, 
				new GpsPoints {Lat = 52.4127475m, Lon = 21.127886m}, 
				new GpsPoints {Lat = 52.5127475m, Lon = 21.137886m}, 
				new GpsPoints {Lat = 52.5007475m, Lon = 21.102886m}
			};
			return locations[location];
		}

		/// <summary>
		/// Returns a GetDeviceInfoResponse, so the caller gets device data back from this call.
		/// </summary>
		public async Task<GetDeviceInfoResponse> OpenTrunk(int deviceId, IdentityToken identityToken)
		{
			var request = new OpenTrunkRequest { IdentityToken = identityToken, DeviceId = deviceId };
			return await PostAsync<GetDeviceInfoResponse, OpenTrunkRequest>(request, Consts.RestApiOpenTrunkUrl);
		}

		#endregion
        #region Facebook extensions

		/// <summary>
		/// Sends the access token and user id issued by Facebook together with SecretHash; no
		/// IdentityToken exists yet at this point.
		/// </summary>
		public async Task <TryLoginByFacebookResponse> TryLoginByFacebook(string accessToken, string fbUserId){
			var request = new TryLoginByFacebookRequest{
				AccessToken = accessToken,
				UserId = fbUserId,
				SecretHash = Consts.SecretHash
			};
			return await PostAsync<TryLoginByFacebookResponse, TryLoginByFacebookRequest>(request, Consts.RestApiTryLoginByFacebook);
		}

		#endregion Facebook extensions

	}
}
