/*
 * Typed client for the Hi web service on the Microsoft.Rest ServiceClient base. Each public
 * operation is a one-line wrapper that fixes a route and a response type and hands off to
 * PostAsync. PostAsync builds the URL from BaseUri, applies custom headers, serializes the body
 * with SerializationSettings and lets Credentials process the request. It then sends the request
 * through the base HttpClient and reads a 200 response with DeserializationSettings. Any other
 * status, or JSON that cannot be read, ends in an exception. BaseUri is read on every call, while
 * Credentials is fixed at construction.
 */
using LorraLia.Hi.WebService.Models;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace LorraLia.Hi.WebService
{
    /// <summary>
    /// Client of the Hi web service: every operation is a JSON POST to BaseUri + its route.
    /// Routes: PostUserNoLogin&lt;X&gt; goes to UserNoLogin/&lt;X&gt;, the other operations that need
    /// no login to PublicService/&lt;Operation&gt;, all others to UserLogedService/&lt;Operation&gt;.
    /// </summary>
    public partial class WebServiceClient : ServiceClient<WebServiceClient>, IWebServiceClient
    {
        /// <summary>
        /// Read afresh by each PostAsync call, so assigning a new value redirects later operations.
        /// It must be absolute, since PostAsync reads AbsoluteUri, which throws for a relative Uri.
        /// </summary>
        public Uri BaseUri { get; set; }
        /// <summary>
        /// Set only in the constructor and never null. Every request is given to it just before
        /// sending, the PublicService and UserNoLogin routes included.
        /// </summary>
        public ServiceClientCredentials Credentials { get; private set; }
        /// <summary>
        /// Serialization and deserialization each get their own object from NewSettings. Changing
        /// one, for instance by adding a converter, leaves the other as it was, and each client
        /// instance has its own pair.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; } = NewSettings();
        public JsonSerializerSettings DeserializationSettings { get; } = NewSettings();

        /// <summary>
        /// The handlers go to the ServiceClient base, which supplies the HttpClient that PostAsync
        /// sends through. A null baseUri or credentials throws ArgumentNullException before
        /// anything else is set.
        /// </summary>
        public WebServiceClient(Uri baseUri, ServiceClientCredentials credentials, params DelegatingHandler[] handlers) : base(handlers)
        {
            BaseUri = baseUri ?? throw new ArgumentNullException(nameof(baseUri));
            Credentials = credentials ?? throw new ArgumentNullException(nameof(credentials));
            // Runs last, once BaseUri and Credentials are both assigned, so the credentials are
            // initialized against a client whose fields are already in place.
            Credentials.InitializeServiceClient(this);
        }

        /// <summary>
        /// Request JSON is indented, DateTime values are written in ISO 8601 form and adjusted to
        /// UTC, and null properties are left out, so a null field sends no member at all rather
        /// than a JSON null. Iso8601TimeSpanConverter writes a TimeSpan of 1 hour 30 minutes as
        /// PT1H30M. When reading, the same rules turn ISO dates into UTC values and skip JSON
        /// nulls, so the property keeps its own default.
        /// </summary>
        static JsonSerializerSettings NewSettings() => new JsonSerializerSettings
        {
            Formatting = Formatting.Indented,
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            NullValueHandling = NullValueHandling.Ignore,
            ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
            ContractResolver = new ReadOnlyJsonContractResolver(),
            Converters = new List<JsonConverter> { new Iso8601TimeSpanConverter() }
        };

        /// <summary>
        /// Shared by every operation. T only picks the type the response JSON is read into, and the
        /// route is joined to BaseUri as plain text. Because the method is async, any failure
        /// reaches the caller through the returned task rather than at the call, a relative BaseUri
        /// included.
        /// </summary>
        async Task<HttpOperationResponse<T>> PostAsync<T>(string route, object body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
        {
            // Trimming a trailing slash and then adding one leaves exactly one slash between base
            // and route. A base ending in api/ and the route PublicService/GetCites join as
            // api/PublicService/GetCites. Joining strings also keeps every path segment of
            // BaseUri.
            var request = new HttpRequestMessage(HttpMethod.Post, new Uri(BaseUri.AbsoluteUri.TrimEnd('/') + "/" + route));
            // A null header dictionary is allowed and adds nothing.
            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    // Removing first makes each entry replace a header of the same name instead of
                    // adding values to it. Header names compare without regard to case, so keys
                    // X-Id and x-id end up as one header, with the later one in enumeration order
                    // winning. The result of TryAddWithoutValidation is ignored, so a name the
                    // request header collection refuses is dropped without an error.
                    request.Headers.Remove(header.Key);
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            // Kept as text so a failed call can carry in its exception the exact JSON that was
            // sent. It stays null when there is no body.
            string requestContent = null;
            // A null body sends the POST with no content at all, not a JSON null.
            if (body != null)
            {
                requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                request.Content = new StringContent(requestContent, Encoding.UTF8, "application/json");
            }
            // Checked after serialization but before the credentials and the send, so a token that
            // is already cancelled throws OperationCanceledException with nothing sent.
            cancellationToken.ThrowIfCancellationRequested();
            // The credentials see the request after the custom headers and content are in place,
            // so anything they set is applied on top of the caller's headers. With
            // ConfigureAwait(false), the rest of this method may run off the caller's thread and
            // must touch no UI state.
            await Credentials.ProcessHttpRequestAsync(request, cancellationToken).ConfigureAwait(false);
            var response = await HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            // The body is read before the status check so an error response keeps its text for the
            // exception. A response with no content object gives null.
            string responseContent = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // Only 200 counts as success: a 201 or 204, for example, also throws here.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                // The wrappers are built from both messages and the text already read, before
                // either message is disposed. The exception therefore still holds the sent JSON
                // and the response body, and its message names the status code.
                var ex = new HttpOperationException($"Operation returned an invalid status code '{response.StatusCode}'")
                {
                    Request = new HttpRequestMessageWrapper(request, requestContent),
                    Response = new HttpResponseMessageWrapper(response, responseContent)
                };
                request.Dispose();
                response.Dispose();
                throw ex;
            }
            // On success neither message is disposed here. Both go back inside the result, and
            // whoever receives it is responsible for them.
            var result = new HttpOperationResponse<T> { Request = request, Response = response };
            try
            {
                // Newtonsoft ignores JSON members that T lacks by default, so pointing an
                // operation at the wrong response type gives an object with default fields rather
                // than an error.
                result.Body = SafeJsonConvert.DeserializeObject<T>(responseContent, DeserializationSettings);
            }
            catch (JsonException e)
            {
                // Malformed JSON becomes a SerializationException holding the raw response text
                // and the original error. Both messages are disposed first because no result will
                // own them.
                request.Dispose();
                response.Dispose();
                throw new SerializationException("Unable to deserialize the response.", responseContent, e);
            }
            return result;
        }

        /// <summary>
        /// Each operation below only fixes a route and a response type. Body, custom headers and
        /// cancellation token pass unchanged to PostAsync. For every route outside UserNoLogin, the
        /// last route segment equals the method name without WithHttpMessagesAsync, so
        /// ChatGetMyChatsWithHttpMessagesAsync posts to UserLogedService/ChatGetMyChats. The chat
        /// operations here all use UserLogedService, each with its own request and response pair.
        /// </summary>
        public Task<HttpOperationResponse<GetMyChatsResponse>> ChatGetMyChatsWithHttpMessagesAsync(GetMyChatsRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetMyChatsResponse>("UserLogedService/ChatGetMyChats", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetMyChatMessagesResponse>> GetMyChatMessagesWithHttpMessagesAsync(GetMyChatMessagesRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetMyChatMessagesResponse>("UserLogedService/GetMyChatMessages", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<AddChatResponse>> ChatAddChatWithHttpMessagesAsync(AddChatRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<AddChatResponse>("UserLogedService/ChatAddChat", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<AddChatByUserIdResponse>> AddChatByUserIdWithHttpMessagesAsync(AddChatByUserIdRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<AddChatByUserIdResponse>("UserLogedService/AddChatByUserId", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<MuteChatResponse>> ChatMuteChatWithHttpMessagesAsync(MuteChatRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<MuteChatResponse>("UserLogedService/ChatMuteChat", body, customHeaders, cancellationToken);
        /// <summary>
        /// Like every operation here, this read-only call is a POST with a JSON body; the client
        /// has no GET path.
        /// </summary>
        public Task<HttpOperationResponse<GetUnreadMessagesResponse>> GetUnreadMessagesWithHttpMessagesAsync(GetUnreadMessagesRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetUnreadMessagesResponse>("UserLogedService/GetUnreadMessages", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetPhonesHiCommunityResponse>> GetPhonesHiCommunityWithHttpMessagesAsync(GetPhonesHiCommunityRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetPhonesHiCommunityResponse>("UserLogedService/GetPhonesHiCommunity", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetChatMessageFileResponse>> GetChatMessageFileWithHttpMessagesAsync(GetChatMessageFileRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetChatMessageFileResponse>("UserLogedService/GetChatMessageFile", body, customHeaders, cancellationToken);
        /// <summary>
        /// RemoveMyMessage and RemoveChat return their own response types, unlike
        /// MyOfferDeleteMyOffer further down, which returns DefaultResponse.
        /// </summary>
        public Task<HttpOperationResponse<RemoveMyMessageResponse>> RemoveMyMessageWithHttpMessagesAsync(RemoveMyMessageRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<RemoveMyMessageResponse>("UserLogedService/RemoveMyMessage", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<RemoveChatResponse>> RemoveChatWithHttpMessagesAsync(RemoveChatRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<RemoveChatResponse>("UserLogedService/RemoveChat", body, customHeaders, cancellationToken);
        /// <summary>
        /// These four paging calls share GetNextPageRequest and GetNextPageResponse and differ only
        /// in route. One request shape serves the public, WIP, current and finished lists, and
        /// which list is asked for depends solely on the method chosen.
        /// </summary>
        public Task<HttpOperationResponse<GetNextPageResponse>> MyOfferGetMyPublicOfferNextPageWithHttpMessagesAsync(GetNextPageRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetNextPageResponse>("UserLogedService/MyOfferGetMyPublicOfferNextPage", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetNextPageResponse>> MyOfferGetMyWIPOfferNextPageWithHttpMessagesAsync(GetNextPageRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetNextPageResponse>("UserLogedService/MyOfferGetMyWIPOfferNextPage", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetNextPageResponse>> MyOfferGetMyCurrentOfferNextPageWithHttpMessagesAsync(GetNextPageRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetNextPageResponse>("UserLogedService/MyOfferGetMyCurrentOfferNextPage", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetNextPageResponse>> MyOfferGetMyFinishedOfferNextPageWithHttpMessagesAsync(GetNextPageRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetNextPageResponse>("UserLogedService/MyOfferGetMyFinishedOfferNextPage", body, customHeaders, cancellationToken);
        /// <summary>
        /// MyOfferAddOffer has its own response type. The Get and Save pairs that follow split an
        /// offer's basic data, image and map into separate routes, each fetched and saved on its
        /// own.
        /// </summary>
        public Task<HttpOperationResponse<AddOfferResponse>> MyOfferAddOfferWithHttpMessagesAsync(AddOfferRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<AddOfferResponse>("UserLogedService/MyOfferAddOffer", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetMyOfferBasicResponse>> MyOfferGetMyOfferBasicWithHttpMessagesAsync(GetMyOfferBasicRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetMyOfferBasicResponse>("UserLogedService/MyOfferGetMyOfferBasic", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<SaveMyOfferBasicResponse>> MyOfferSaveMyOfferBasicWithHttpMessagesAsync(SaveMyOfferBasicRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<SaveMyOfferBasicResponse>("UserLogedService/MyOfferSaveMyOfferBasic", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetMyOfferImageResponse>> MyOfferGetMyOfferImageWithHttpMessagesAsync(GetMyOfferImageRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetMyOfferImageResponse>("UserLogedService/MyOfferGetMyOfferImage", body, customHeaders, cancellationToken);
        /// <summary>
        /// Saving an image or a map answers with only a DefaultResponse, while saving basic data
        /// has its own SaveMyOfferBasicResponse.
        /// </summary>
        public Task<HttpOperationResponse<DefaultResponse>> MyOfferSaveMyOfferImageWithHttpMessagesAsync(SaveMyOfferImageRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/MyOfferSaveMyOfferImage", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetMyOfferMapResponse>> MyOfferGetMyOfferMapWithHttpMessagesAsync(GetMyOfferMapRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetMyOfferMapResponse>("UserLogedService/MyOfferGetMyOfferMap", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DefaultResponse>> MyOfferSaveMyOfferMapWithHttpMessagesAsync(SaveMyOfferMapRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/MyOfferSaveMyOfferMap", body, customHeaders, cancellationToken);
        /// <summary>
        /// Publish, back-to-WIP and delete each take their own request type, but only publish
        /// returns a dedicated response type.
        /// </summary>
        public Task<HttpOperationResponse<PublishMyOfferResponse>> MyOfferPublishMyOfferWithHttpMessagesAsync(PublishMyOfferRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<PublishMyOfferResponse>("UserLogedService/MyOfferPublishMyOffer", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DefaultResponse>> MyOfferBackToWipMyOfferWithHttpMessagesAsync(BackToWipMyOfferRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/MyOfferBackToWipMyOffer", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DefaultResponse>> MyOfferDeleteMyOfferWithHttpMessagesAsync(DeleteMyOfferRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/MyOfferDeleteMyOffer", body, customHeaders, cancellationToken);
        /// <summary>
        /// OfferGetNextPage reuses the paging types of the MyOffer lists above but posts to
        /// PublicService. It still passes through Credentials like every other call.
        /// </summary>
        public Task<HttpOperationResponse<GetNextPageResponse>> OfferGetNextPageWithHttpMessagesAsync(GetNextPageRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetNextPageResponse>("PublicService/OfferGetNextPage", body, customHeaders, cancellationToken);
        /// <summary>
        /// The AsHost and AsGuest variants share GetNextPageOfferDtoRequest and
        /// GetNextPageOfferDtoResponse; only the route differs.
        /// </summary>
        public Task<HttpOperationResponse<GetNextPageOfferDtoResponse>> OfferGetNextPageOfferDtoAsHostWithHttpMessagesAsync(GetNextPageOfferDtoRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetNextPageOfferDtoResponse>("UserLogedService/OfferGetNextPageOfferDtoAsHost", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetNextPageOfferDtoResponse>> OfferGetNextPageOfferDtoAsGuestWithHttpMessagesAsync(GetNextPageOfferDtoRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetNextPageOfferDtoResponse>("UserLogedService/OfferGetNextPageOfferDtoAsGuest", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetOfferResponse>> OfferGetOfferWithHttpMessagesAsync(GetOfferRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetOfferResponse>("UserLogedService/OfferGetOffer", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetOfferFeedbackResponse>> OfferGetOfferFeedbackWithHttpMessagesAsync(GetOfferFeedbackRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetOfferFeedbackResponse>("UserLogedService/OfferGetOfferFeedback", body, customHeaders, cancellationToken);
        /// <summary>
        /// GetCites, GetRegions and GetDresscodes are the remaining PublicService routes. The route
        /// text is sent exactly as written, so GetCites is the path segment used.
        /// </summary>
        public Task<HttpOperationResponse<GetCitesResponse>> GetCitesWithHttpMessagesAsync(GetCitesRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetCitesResponse>("PublicService/GetCites", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetRegionsResponse>> GetRegionsWithHttpMessagesAsync(GetRegionsRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetRegionsResponse>("PublicService/GetRegions", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetDresscodesResponse>> GetDresscodesWithHttpMessagesAsync(GetDresscodesRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetDresscodesResponse>("PublicService/GetDresscodes", body, customHeaders, cancellationToken);
        /// <summary>
        /// No user id appears in these routes: which user or users are meant travels only in the
        /// request body.
        /// </summary>
        public Task<HttpOperationResponse<GetUserPhotoResponse>> GetUserPhotoWithHttpMessagesAsync(GetUserPhotoRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetUserPhotoResponse>("UserLogedService/GetUserPhoto", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetUserBasicDataResponse>> GetUserBasicDataWithHttpMessagesAsync(GetUserBasicDataRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetUserBasicDataResponse>("UserLogedService/GetUserBasicData", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetUsersResponse>> GetUsersWithHttpMessagesAsync(GetUsersRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetUsersResponse>("UserLogedService/GetUsers", body, customHeaders, cancellationToken);
        /// <summary>
        /// Every ticket operation posts to UserLogedService under a route that starts with Ticket,
        /// repeating the method's own Ticket prefix.
        /// </summary>
        public Task<HttpOperationResponse<GetNextTicketsPageResponse>> TicketGetNextTicketsPageWithHttpMessagesAsync(GetNextTicketsPageRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetNextTicketsPageResponse>("UserLogedService/TicketGetNextTicketsPage", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetTicketsByOfferResponse>> TicketGetTicketsByOfferWithHttpMessagesAsync(GetTicketsByOfferRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetTicketsByOfferResponse>("UserLogedService/TicketGetTicketsByOffer", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<BuyTicketResponse>> TicketBuyTicketWithHttpMessagesAsync(BuyTicketRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<BuyTicketResponse>("UserLogedService/TicketBuyTicket", body, customHeaders, cancellationToken);
        /// <summary>
        /// TicketSetTicketForMe and TicketSetTicketForCurrentUser are separate routes with separate
        /// request types, and both answer with DefaultResponse.
        /// </summary>
        public Task<HttpOperationResponse<DefaultResponse>> TicketSetTicketForMeWithHttpMessagesAsync(SetTicketForMeRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/TicketSetTicketForMe", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DefaultResponse>> TicketSetTicketForCurrentUserWithHttpMessagesAsync(SetTicketForCurrentUserRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/TicketSetTicketForCurrentUser", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<PayForTicketResponse>> TicketPayForTicketWithHttpMessagesAsync(PayForTicketRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<PayForTicketResponse>("UserLogedService/TicketPayForTicket", body, customHeaders, cancellationToken);
        /// <summary>
        /// Start, check and finish transfer are three independent posts. The client keeps no
        /// transfer state between them, so anything that links them must travel in their request
        /// bodies.
        /// </summary>
        public Task<HttpOperationResponse<DefaultResponse>> TicketStartTransferWithHttpMessagesAsync(StartTransferRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/TicketStartTransfer", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<CheckTransferResponse>> TicketCheckTransferWithHttpMessagesAsync(CheckTransferRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<CheckTransferResponse>("UserLogedService/TicketCheckTransfer", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DefaultResponse>> TicketFinishTransferWithHttpMessagesAsync(FinishTransferRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/TicketFinishTransfer", body, customHeaders, cancellationToken);
        /// <summary>
        /// UseTicket answers with only DefaultResponse, while VerifyTicket and AuthorizeTicket
        /// return their own response types.
        /// </summary>
        public Task<HttpOperationResponse<DefaultResponse>> TicketUseTicketWithHttpMessagesAsync(UseTicketRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/TicketUseTicket", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<VerifyTicketResponse>> TicketVerifyTicketWithHttpMessagesAsync(VerifyTicketRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<VerifyTicketResponse>("UserLogedService/TicketVerifyTicket", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<AuthorizeTicketResponse>> TicketAuthorizeTicketWithHttpMessagesAsync(AuthorizeTicketRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<AuthorizeTicketResponse>("UserLogedService/TicketAuthorizeTicket", body, customHeaders, cancellationToken);
        /// <summary>
        /// Sending feedback or an answer to it returns DefaultResponse. Feedback is read back
        /// through TicketGetTicketFeedback, or through OfferGetOfferFeedback and
        /// UserLoginGetUserFeedback for an offer or a user.
        /// </summary>
        public Task<HttpOperationResponse<DefaultResponse>> TicketSendFeedbackWithHttpMessagesAsync(SendFeedbackRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/TicketSendFeedback", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DefaultResponse>> TicketSendAnswerToFeedbackWithHttpMessagesAsync(SendAnswerToFeedbackRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/TicketSendAnswerToFeedback", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetTicketFeedbackResponse>> TicketGetTicketFeedbackWithHttpMessagesAsync(GetTicketFeedbackRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetTicketFeedbackResponse>("UserLogedService/TicketGetTicketFeedback", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetTicketResponse>> TicketGetTicketWithHttpMessagesAsync(GetTicketRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetTicketResponse>("UserLogedService/TicketGetTicket", body, customHeaders, cancellationToken);
        /// <summary>
        /// Most account operations carry a UserLogin prefix that the route repeats. SetUserLooking,
        /// GetFavoriteUsers, SendSmsCode and ConfirmPhoneNumber have none, yet still post to
        /// UserLogedService.
        /// </summary>
        public Task<HttpOperationResponse<GetMyAccountResponse>> UserLoginGetMyAccountWithHttpMessagesAsync(GetMyAccountRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetMyAccountResponse>("UserLogedService/UserLoginGetMyAccount", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetOtherAccountInfoResponse>> UserLoginGetOtherAccountInfoWithHttpMessagesAsync(GetOtherAccountInfoRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetOtherAccountInfoResponse>("UserLogedService/UserLoginGetOtherAccountInfo", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<SetOtherAccountInfoResponse>> UserLoginSetOtherAccountInfoWithHttpMessagesAsync(SetOtherAccountInfoRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<SetOtherAccountInfoResponse>("UserLogedService/UserLoginSetOtherAccountInfo", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetChatSettingsResponse>> UserLoginGetChatSettingsWithHttpMessagesAsync(GetChatSettingsRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetChatSettingsResponse>("UserLogedService/UserLoginGetChatSettings", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<SetChatSettingsResponse>> UserLoginSetChatSettingsWithHttpMessagesAsync(SetChatSettingsRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<SetChatSettingsResponse>("UserLogedService/UserLoginSetChatSettings", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetUserProfileResponse>> UserLoginGetUserProfileWithHttpMessagesAsync(GetUserProfileRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetUserProfileResponse>("UserLogedService/UserLoginGetUserProfile", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetFullUserProfileResponse>> UserLoginGetFullUserProfileWithHttpMessagesAsync(GetFullUserProfileRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetFullUserProfileResponse>("UserLogedService/UserLoginGetFullUserProfile", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<SetUserLookingResponse>> SetUserLookingWithHttpMessagesAsync(SetUserLookingRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<SetUserLookingResponse>("UserLogedService/SetUserLooking", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetFavoriteUsersResponse>> GetFavoriteUsersWithHttpMessagesAsync(GetFavoriteUsersRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetFavoriteUsersResponse>("UserLogedService/GetFavoriteUsers", body, customHeaders, cancellationToken);
        /// <summary>
        /// SendSmsCode and ConfirmPhoneNumber sit under UserLogedService, unlike the
        /// password-recovery code check further down, which posts to UserNoLogin.
        /// </summary>
        public Task<HttpOperationResponse<SendSmsCodeResponse>> SendSmsCodeWithHttpMessagesAsync(SendSmsCodeRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<SendSmsCodeResponse>("UserLogedService/SendSmsCode", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<ConfirmPhoneNumberResponse>> ConfirmPhoneNumberWithHttpMessagesAsync(ConfirmPhoneNumberRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<ConfirmPhoneNumberResponse>("UserLogedService/ConfirmPhoneNumber", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<SaveUserProfileResponse>> UserLoginSaveUserProfileWithHttpMessagesAsync(SaveUserProfileRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<SaveUserProfileResponse>("UserLogedService/UserLoginSaveUserProfile", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetUserFeedbackResponse>> UserLoginGetUserFeedbackWithHttpMessagesAsync(GetUserFeedbackRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetUserFeedbackResponse>("UserLogedService/UserLoginGetUserFeedback", body, customHeaders, cancellationToken);
        /// <summary>
        /// Notifications are paged with their own GetNotificationNextPage types rather than the
        /// GetNextPage pair shared by the offer lists.
        /// </summary>
        public Task<HttpOperationResponse<GetNotificationNextPageResponse>> UserLoginGetNotificationNextPageWithHttpMessagesAsync(GetNotificationNextPageRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetNotificationNextPageResponse>("UserLogedService/UserLoginGetNotificationNextPage", body, customHeaders, cancellationToken);
        /// <summary>
        /// SetRecommendation answers with DefaultResponse, while GetRecommendation has its own
        /// response type.
        /// </summary>
        public Task<HttpOperationResponse<DefaultResponse>> UserLoginSetRecommendationWithHttpMessagesAsync(SetRecommendationRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserLogedService/UserLoginSetRecommendation", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetRecommendationResponse>> UserLoginGetRecommendationWithHttpMessagesAsync(GetRecommendationRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetRecommendationResponse>("UserLogedService/UserLoginGetRecommendation", body, customHeaders, cancellationToken);
        /// <summary>
        /// Balance and payment calls: the Set and Get pairs for balance and online payment each
        /// have their own request and response types, as do payout and balance details.
        /// </summary>
        public Task<HttpOperationResponse<GetMyBalanceResponse>> UserLoginGetMyBalanceWithHttpMessagesAsync(GetMyBalanceRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetMyBalanceResponse>("UserLogedService/UserLoginGetMyBalance", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetMyBalanceDetailsResponse>> UserLoginGetMyBalanceDetailsWithHttpMessagesAsync(GetMyBalanceDetailsRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetMyBalanceDetailsResponse>("UserLogedService/UserLoginGetMyBalanceDetails", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<PayOutMoneyResponse>> UserLoginPayOutMoneyWithHttpMessagesAsync(PayOutMoneyRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<PayOutMoneyResponse>("UserLogedService/UserLoginPayOutMoney", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<SetPaymentByBalanceResponse>> UserLoginSetPaymentByBalanceWithHttpMessagesAsync(SetPaymentByBalanceRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<SetPaymentByBalanceResponse>("UserLogedService/UserLoginSetPaymentByBalance", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<SetPaymentByOnlineResponse>> UserLoginSetPaymentByOnlineWithHttpMessagesAsync(SetPaymentByOnlineRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<SetPaymentByOnlineResponse>("UserLogedService/UserLoginSetPaymentByOnline", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetPaymentByBalanceResponse>> UserLoginGetPaymentByBalanceWithHttpMessagesAsync(GetPaymentByBalanceRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetPaymentByBalanceResponse>("UserLogedService/UserLoginGetPaymentByBalance", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetPaymentByOnlineResponse>> UserLoginGetPaymentByOnlineWithHttpMessagesAsync(GetPaymentByOnlineRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetPaymentByOnlineResponse>("UserLogedService/UserLoginGetPaymentByOnline", body, customHeaders, cancellationToken);
        /// <summary>
        /// GetMyCardList and GetMyValidCardList are separate routes. The client does no filtering
        /// of its own, so any difference between the two lists comes from the response.
        /// </summary>
        public Task<HttpOperationResponse<GetMyCardListResponse>> GetMyCardListWithHttpMessagesAsync(GetMyCardListRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetMyCardListResponse>("UserLogedService/GetMyCardList", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<GetMyValidCardListResponse>> GetMyValidCardListWithHttpMessagesAsync(GetMyValidCardListRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<GetMyValidCardListResponse>("UserLogedService/GetMyValidCardList", body, customHeaders, cancellationToken);
        /// <summary>
        /// AddCard, DeleteCard, SetCardParams and SetCardAsDeposit each return their own response
        /// type; none of them uses DefaultResponse.
        /// </summary>
        public Task<HttpOperationResponse<AddCardResponse>> AddCardWithHttpMessagesAsync(AddCardRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<AddCardResponse>("UserLogedService/AddCard", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DeleteCardResponse>> DeleteCardWithHttpMessagesAsync(DeleteCardRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DeleteCardResponse>("UserLogedService/DeleteCard", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<SetCardParamsResponse>> SetCardParamsWithHttpMessagesAsync(SetCardParamsRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<SetCardParamsResponse>("UserLogedService/SetCardParams", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<SetCardAsDepositResponse>> SetCardAsDepositWithHttpMessagesAsync(SetCardAsDepositRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<SetCardAsDepositResponse>("UserLogedService/SetCardAsDeposit", body, customHeaders, cancellationToken);
        /// <summary>
        /// Registration and login calls are made before any login, yet they still pass through
        /// Credentials.ProcessHttpRequestAsync in PostAsync like every other request.
        /// </summary>
        public Task<HttpOperationResponse<RegisterUserResponse>> PostUserNoLoginRegisterWithHttpMessagesAsync(RegisterUserRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<RegisterUserResponse>("UserNoLogin/Register", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<RegisterCheckBoxesResponse>> PostUserNoLoginRegisterCheckBoxesWithHttpMessagesAsync(RegisterCheckBoxesRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<RegisterCheckBoxesResponse>("UserNoLogin/RegisterCheckBoxes", body, customHeaders, cancellationToken);
        /// <summary>
        /// All five login routes return LoginResponse, so one result-handling path can serve email,
        /// phone number, email-or-phone and the two social sign-ins.
        /// </summary>
        public Task<HttpOperationResponse<LoginResponse>> PostUserNoLoginLoginByEmailWithHttpMessagesAsync(LoginByEmailRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<LoginResponse>("UserNoLogin/LoginByEmail", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<LoginResponse>> PostUserNoLoginLoginByPhoneNumberWithHttpMessagesAsync(LoginByPhoneNumberRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<LoginResponse>("UserNoLogin/LoginByPhoneNumber", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<LoginResponse>> PostUserNoLoginLoginByEmailOrPhoneNumberWithHttpMessagesAsync(LoginByEmailOrPhoneNumberRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<LoginResponse>("UserNoLogin/LoginByEmailOrPhoneNumber", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<LoginResponse>> PostUserNoLoginLoginByFacebookWithHttpMessagesAsync(LoginByFacebookRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<LoginResponse>("UserNoLogin/LoginByFacebook", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<LoginResponse>> PostUserNoLoginLoginByGoogleWithHttpMessagesAsync(LoginByGoogleRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<LoginResponse>("UserNoLogin/LoginByGoogle", body, customHeaders, cancellationToken);
        /// <summary>
        /// RecoverPassword has its own response type, while CheckCodeToRecoverPassword answers with
        /// only DefaultResponse.
        /// </summary>
        public Task<HttpOperationResponse<RecoverPasswordResponse>> PostUserNoLoginRecoverPasswordWithHttpMessagesAsync(RecoverPasswordRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<RecoverPasswordResponse>("UserNoLogin/RecoverPassword", body, customHeaders, cancellationToken);
        public Task<HttpOperationResponse<DefaultResponse>> PostUserNoLoginCheckCodeToRecoverPasswordWithHttpMessagesAsync(CheckCodeToRecoverPasswordRequest body, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken) => PostAsync<DefaultResponse>("UserNoLogin/CheckCodeToRecoverPassword", body, customHeaders, cancellationToken);
    }
}
