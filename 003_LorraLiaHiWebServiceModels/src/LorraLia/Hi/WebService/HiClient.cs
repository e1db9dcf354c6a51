/*
 * Wraps a generated REST client so callers pass plain arguments instead of building request
 * objects. The constructor creates one WebServiceClient with bearer-token credentials and a base
 * address taken from the HI_SERVICE_URL environment variable, and every method reuses that single
 * instance. Most methods pack their arguments into the matching request type, usually with the
 * caller's UserLoginToken, the shared Consts.SecretHash and often a DeviceStruct, then return the
 * client's Task without awaiting it. No state is kept between calls, so paging lists, login tokens
 * and multi-step flows such as ticket transfers are carried entirely by the caller.
 */
using LorraLia.Hi.WebService.Models;
using Microsoft.Rest;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorraLia.Hi.WebService
{
    /// <summary>
    /// Holds no per-user data: the login token is an argument on every call, so one instance can
    /// serve calls made for different users.
    /// </summary>
    public class HiClient
    {
        /// <summary>
        /// Created once in the constructor and used by every method, so its base address and
        /// credentials apply to all calls made through this instance.
        /// </summary>
        WebServiceClient _webServiceClient;
        private string _secretHash = "";

        /// <summary>
        /// Builds the client eagerly, so a bad HI_SERVICE_URL value fails here, when the object is
        /// constructed, rather than on the first request.
        /// </summary>
        public HiClient()
        {
            // TokenCredentials from Microsoft.Rest adds an Authorization header with the Bearer
            // scheme to each outgoing request; this is separate from the per-user UserLoginToken
            // that the methods below put inside each request object.
            var tokenCredentials = new TokenCredentials("<bearer token>");
            // The ?? fallback applies only when GetEnvironmentVariable returns null, meaning the
            // variable is not set; any text it does return must be an absolute URI, or new Uri
            // throws a UriFormatException and construction fails.
            _webServiceClient = new WebServiceClient(new Uri(Environment.GetEnvironmentVariable("HI_SERVICE_URL") ?? "https://api.service.example"), tokenCredentials);
            _secretHash = "abc";
        }

        //chat
        public Task<GetMyChatsResponse> GetMyChats(UserLoginToken userLoginToken)
        {
            // Chat requests carry no DeviceStruct; besides any call-specific values they hold only
            // the login token and Consts.SecretHash.
            GetMyChatsRequest getMyChatsRequest = new GetMyChatsRequest(userLoginToken, Consts.SecretHash);

            // The task is returned directly rather than awaited, so service and transport failures
            // surface only when the caller awaits it, while an exception from the request
            // constructor escapes this method synchronously.
            return _webServiceClient.ChatGetMyChatsAsync(getMyChatsRequest);
        }

        /// <summary>
        /// emailOrPhoneNumber is forwarded as one string; this method does not check which kind of
        /// identifier it holds.
        /// </summary>
        public Task<AddChatResponse> AddChat(UserLoginToken userLoginToken, string emailOrPhoneNumber)
        {
            AddChatRequest addChatRequest = new AddChatRequest(userLoginToken, emailOrPhoneNumber, Consts.SecretHash);

            return _webServiceClient.ChatAddChatAsync(addChatRequest);
        }

        /// <summary>
        /// Identifies the other party by numeric id instead of the email-or-phone string used by
        /// AddChat; everything else in the request is built the same way.
        /// </summary>
        public Task<AddChatByUserIdResponse> AddChatByUserId(UserLoginToken userLoginToken, long userId)
        {
            AddChatByUserIdRequest addChatByUserIdRequest = new AddChatByUserIdRequest(userLoginToken, userId, Consts.SecretHash);

            return _webServiceClient.AddChatByUserIdAsync(addChatByUserIdRequest);
        }

        /// <summary>
        /// exceptIds is a List of nullable longs, unlike the List&lt;long&gt; taken by the offer,
        /// ticket and user paging methods, so a list from those methods must be converted before it
        /// can be passed here.
        /// </summary>
        public Task<GetMyChatMessagesResponse> GetMyChatMessages(UserLoginToken userLoginToken, long chatId, List<long?> exceptIds)
        {
            GetMyChatMessagesRequest getMyChatMessagesRequest = new GetMyChatMessagesRequest
                (
                    userLoginToken,
                    chatId,
                    exceptIds,
                    Consts.SecretHash
                );

            // No offset or page size is sent from here; the exceptIds list is the only paging
            // input this method passes on.
            return _webServiceClient.GetMyChatMessagesAsync(getMyChatMessagesRequest);
        }

        /// <summary>
        /// status is forwarded as given, so the same call is used for both values of the mute
        /// setting.
        /// </summary>
        public Task<MuteChatResponse> Mute(UserLoginToken userLoginToken, long chatId, bool status)
        {
            MuteChatRequest muteChatRequest = new MuteChatRequest
                (
                    userLoginToken,
                    chatId,
                    status,
                    Consts.SecretHash
                );

            return _webServiceClient.ChatMuteChatAsync(muteChatRequest);
        }

        /// <summary>
        /// testPhones is wrapped unchanged; an empty or null list goes into the request as it is.
        /// </summary>
        public Task<GetPhonesHiCommunityResponse> GetPhonesHiCommunity(UserLoginToken userLoginToken, List<string> testPhones)
        {
            GetPhonesHiCommunityRequest getPhonesHiCommunityRequest = new GetPhonesHiCommunityRequest(userLoginToken, testPhones, Consts.SecretHash);

            return _webServiceClient.GetPhonesHiCommunityAsync(getPhonesHiCommunityRequest);
        }

        public Task<GetUnreadMessagesResponse> GetUnreadMessages(UserLoginToken userLoginToken)
        {
            GetUnreadMessagesRequest getUnreadMessagesRequest = new GetUnreadMessagesRequest(userLoginToken, Consts.SecretHash);

            return _webServiceClient.GetUnreadMessagesAsync(getUnreadMessagesRequest);
        }

        /// <summary>
        /// The file is looked up by chat message id, not by chat id, so the caller must already
        /// hold the id of the message that carries the file.
        /// </summary>
        public Task<GetChatMessageFileResponse> GetChatMessageFile(UserLoginToken userLoginToken, long chatMessageId)
        {
            GetChatMessageFileRequest request = new GetChatMessageFileRequest(userLoginToken, chatMessageId, Consts.SecretHash);

            return _webServiceClient.GetChatMessageFileAsync(request);
        }

        /// <summary>
        /// Takes a single message id; removing a whole chat goes through RemoveChat with a chat id
        /// instead.
        /// </summary>
        public Task<RemoveMyMessageResponse> RemoveMyMessage(UserLoginToken userLoginToken, long chatMessageId)
        {
            RemoveMyMessageRequest request = new RemoveMyMessageRequest(userLoginToken, chatMessageId, Consts.SecretHash);

            return _webServiceClient.RemoveMyMessageAsync(request);
        }

        public Task<RemoveChatResponse> RemoveChat(UserLoginToken userLoginToken, long chatId)
        {
            // chatId is the only call-specific value; no message ids are sent.
            RemoveChatRequest request = new RemoveChatRequest(userLoginToken, chatId, Consts.SecretHash);

            return _webServiceClient.RemoveChatAsync(request);
        }

        //my offer

        public Task<GetNextPageResponse> GetMyCurrentOfferNextPage(UserLoginToken userLoginToken, List<long> exceptOfferId, DeviceStruct deviceStruct)
        {
            // The third argument is the OffersFilter slot of GetNextPageRequest; it is null for
            // all four of the user's own offer lists, and only GetOffersNextPage fills it.
            GetNextPageRequest getNextPageRequest = new GetNextPageRequest(userLoginToken, exceptOfferId, null, Consts.SecretHash, deviceStruct);
            // The four own-offer list methods build identical requests and differ only in the
            // endpoint they call, so which list comes back depends on the method chosen, not on
            // the request contents.
            return _webServiceClient.MyOfferGetMyCurrentOfferNextPageAsync(getNextPageRequest);
        }

        public Task<GetNextPageResponse> GetMyPublicOfferNextPage(UserLoginToken userLoginToken, List<long> exceptOfferId, DeviceStruct deviceStruct)
        {
            GetNextPageRequest getNextPageRequest = new GetNextPageRequest(userLoginToken, exceptOfferId, null, Consts.SecretHash, deviceStruct);
            // Same request as GetMyCurrentOfferNextPage, sent to the public-offer endpoint.
            return _webServiceClient.MyOfferGetMyPublicOfferNextPageAsync(getNextPageRequest);
        }

        public Task<GetNextPageResponse> GetMyWIPOfferNextPage(UserLoginToken userLoginToken, List<long> exceptOfferId, DeviceStruct deviceStruct)
        {
            GetNextPageRequest getNextPageRequest = new GetNextPageRequest(userLoginToken, exceptOfferId, null, Consts.SecretHash, deviceStruct);
            // Same request again; only the WIP endpoint differs.
            return _webServiceClient.MyOfferGetMyWIPOfferNextPageAsync(getNextPageRequest);
        }

        public Task<GetNextPageResponse> GetMyFinishedOfferNextPage(UserLoginToken userLoginToken, List<long> exceptOfferId, DeviceStruct deviceStruct)
        {
            GetNextPageRequest getNextPageRequest = new GetNextPageRequest(userLoginToken, exceptOfferId, null, Consts.SecretHash, deviceStruct);
            // Same request again; only the finished-offer endpoint differs.
            return _webServiceClient.MyOfferGetMyFinishedOfferNextPageAsync(getNextPageRequest);
        }

        public Task<AddOfferResponse> AddMyOffer(UserLoginToken userLoginToken, AddOfferRequestNewOffer newOffer)
        {
            // The offer arrives prebuilt as AddOfferRequestNewOffer and is wrapped unchanged. The
            // methods from here to SaveMyOfferMap carry no DeviceStruct, while publish,
            // back-to-WIP and delete do.
            AddOfferRequest addOfferRequest = new AddOfferRequest(userLoginToken, newOffer, Consts.SecretHash);
            return _webServiceClient.MyOfferAddOfferAsync(addOfferRequest);
        }

        public Task<GetMyOfferBasicResponse> GetMyOfferData(UserLoginToken userLoginToken, long offerId)
        {
            // Reads the basic offer data for one offer id; the matching write is SaveMyOfferData,
            // which takes a whole offer object rather than an id.
            GetMyOfferBasicRequest getMyOfferBasicRequest = new GetMyOfferBasicRequest(userLoginToken, offerId, Consts.SecretHash);
            return _webServiceClient.MyOfferGetMyOfferBasicAsync(getMyOfferBasicRequest);
        }

        public Task<SaveMyOfferBasicResponse> SaveMyOfferData(UserLoginToken userLoginToken, SaveMyOfferBasicRequestOffer offer)
        {
            SaveMyOfferBasicRequest saveMyOfferBasicRequest = new SaveMyOfferBasicRequest(userLoginToken, offer, Consts.SecretHash);
            return _webServiceClient.MyOfferSaveMyOfferBasicAsync(saveMyOfferBasicRequest);
        }

        /// <summary>
        /// offerId and imageId together select one image; imageId is an int while offer ids are
        /// long, so the two cannot be swapped.
        /// </summary>
        public Task<GetMyOfferImageResponse> GetMyOfferImage(UserLoginToken userLoginToken, long offerId, int imageId)
        {
            GetMyOfferImageRequest getMyOfferImageRequest = new GetMyOfferImageRequest(userLoginToken, offerId, imageId, Consts.SecretHash);
            return _webServiceClient.MyOfferGetMyOfferImageAsync(getMyOfferImageRequest);
        }

        /// <summary>
        /// imageBase64 is sent as given and this method does no encoding, so callers convert image
        /// bytes to text themselves, for example with Convert.ToBase64String, before calling.
        /// </summary>
        public Task<DefaultResponse> SaveMyOfferImage(UserLoginToken userLoginToken, long offerId, int imageId, string imageBase64)
        {
            SaveMyOfferImageRequest saveMyOfferImageRequest = new SaveMyOfferImageRequest(userLoginToken, offerId, imageId, imageBase64, Consts.SecretHash);
            return _webServiceClient.MyOfferSaveMyOfferImageAsync(saveMyOfferImageRequest);
        }

        public Task<GetMyOfferMapResponse> GetMyOfferMap(UserLoginToken userLoginToken, long offerId)
        {
            // Map data is read by offer id and saved through SaveMyOfferMap, which takes the offer
            // object instead of a separate id.
            GetMyOfferMapRequest getMyOfferMapRequest = new GetMyOfferMapRequest(userLoginToken, offerId, Consts.SecretHash);
            return _webServiceClient.MyOfferGetMyOfferMapAsync(getMyOfferMapRequest);
        }

        public Task<DefaultResponse> SaveMyOfferMap(UserLoginToken userLoginToken, SaveMyOfferMapRequestOffer offer)
        {
            SaveMyOfferMapRequest saveMyOfferMapRequest = new SaveMyOfferMapRequest(userLoginToken, offer, Consts.SecretHash);
            return _webServiceClient.MyOfferSaveMyOfferMapAsync(saveMyOfferMapRequest);
        }

        public Task<PublishMyOfferResponse> PublishMyOffer(UserLoginToken userLoginToken, long offerId, DeviceStruct deviceStruct)
        {
            // Publishing, returning to WIP and deleting are the offer calls in this group that
            // send a DeviceStruct with the offer id.
            PublishMyOfferRequest publishMyOfferRequest = new PublishMyOfferRequest(userLoginToken, offerId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.MyOfferPublishMyOfferAsync(publishMyOfferRequest);
        }

        public Task<DefaultResponse> BackToWipMyOffer(UserLoginToken userLoginToken, long offerId, DeviceStruct deviceStruct)
        {
            BackToWipMyOfferRequest backToWipMyOfferRequest = new BackToWipMyOfferRequest(userLoginToken, offerId, Consts.SecretHash, deviceStruct);
            // Takes the same three values as PublishMyOffer but builds its own request type and
            // calls a different endpoint.
            return _webServiceClient.MyOfferBackToWipMyOfferAsync(backToWipMyOfferRequest);
        }

        public Task<DefaultResponse> DeleteMyOffer(UserLoginToken userLoginToken, long offerId, DeviceStruct deviceStruct)
        {
            DeleteMyOfferRequest deleteMyOfferRequest = new DeleteMyOfferRequest(userLoginToken, offerId, Consts.SecretHash, deviceStruct);
            // Returns the generic DefaultResponse, so no offer data comes back from this call.
            return _webServiceClient.MyOfferDeleteMyOfferAsync(deleteMyOfferRequest);
        }

        //offer
        public Task<GetNextPageResponse> GetOffersNextPage(UserLoginToken userLoginToken, List<long> exceptOfferId, OffersFilter offersFilter, DeviceStruct deviceStruct)
        {
            // Unlike the own-offer lists, this passes the caller's OffersFilter; a null filter
            // gives the same request shape as those lists but is still sent to this different
            // endpoint.
            GetNextPageRequest getNextPageRequest = new GetNextPageRequest(userLoginToken, exceptOfferId, offersFilter, Consts.SecretHash, deviceStruct);
            return _webServiceClient.OfferGetNextPageAsync(getNextPageRequest);
        }

        public Task<GetNextPageOfferDtoResponse> GetNextPageOfferDtoAsHost(UserLoginToken userLoginToken, long UserId, List<long> exceptOfferId, DeviceStruct deviceStruct)
        {
            // UserId is a separate argument from the login token and is forwarded unchanged. The
            // host and guest variants build identical GetNextPageOfferDtoRequest objects and
            // differ only in the endpoint they call.
            GetNextPageOfferDtoRequest getNextPageRequest = new GetNextPageOfferDtoRequest(userLoginToken, UserId, exceptOfferId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.OfferGetNextPageOfferDtoAsHostAsync(getNextPageRequest);
        }

        public Task<GetNextPageOfferDtoResponse> GetNextPageOfferDtoAsGuest(UserLoginToken userLoginToken, long UserId, List<long> exceptOfferId, DeviceStruct deviceStruct)
        {
            GetNextPageOfferDtoRequest getNextPageRequest = new GetNextPageOfferDtoRequest(userLoginToken, UserId, exceptOfferId, Consts.SecretHash, deviceStruct);
            // Same request as GetNextPageOfferDtoAsHost; only the guest endpoint differs.
            return _webServiceClient.OfferGetNextPageOfferDtoAsGuestAsync(getNextPageRequest);
        }

        public Task<GetOfferResponse> GetOffer(UserLoginToken userLoginToken, long offerId, DeviceStruct deviceStruct)
        {
            GetOfferRequest getOfferRequest = new GetOfferRequest(userLoginToken, offerId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.OfferGetOfferAsync(getOfferRequest);
        }

        public Task<GetOfferFeedbackResponse> GetOfferFeedback(UserLoginToken userLoginToken, long offerId, List<long> exceptRatesId, DeviceStruct deviceStruct)
        {
            // exceptRatesId is the paging input for feedback entries, forwarded unchanged like the
            // other except lists.
            GetOfferFeedbackRequest getOfferFeedbackRequest = new GetOfferFeedbackRequest(userLoginToken, offerId, exceptRatesId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.OfferGetOfferFeedbackAsync(getOfferFeedbackRequest);
        }

        //ticket
        public Task<GetNextTicketsPageResponse> GetTicketsNextPage(UserLoginToken userLoginToken, List<long> exceptTicketsId, DeviceStruct deviceStruct)
        {
            // Ticket paging uses the same pattern as offers: a list of ticket ids and no offset or
            // page size.
            GetNextTicketsPageRequest getNextTicketsPageRequest = new GetNextTicketsPageRequest(userLoginToken, exceptTicketsId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketGetNextTicketsPageAsync(getNextTicketsPageRequest);
        }

        public Task<GetTicketsByOfferResponse> GetTicketsByOffer(UserLoginToken userLoginToken, long offerId, List<long> exceptTicketsId, DeviceStruct deviceStruct)
        {
            // Combines an offer id with the ticket except list, so tickets are paged within one
            // offer.
            GetTicketsByOfferRequest getTicketsByOfferRequest = new GetTicketsByOfferRequest(userLoginToken, offerId, exceptTicketsId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketGetTicketsByOfferAsync(getTicketsByOfferRequest);
        }

        public Task<BuyTicketResponse> BuyTicket(UserLoginToken userLoginToken, long offerId, int amount, DeviceStruct deviceStruct)
        {
            // amount is an int forwarded without any range check in this method, so zero or
            // negative values reach the request as given.
            BuyTicketRequest buyTicketRequest = new BuyTicketRequest(userLoginToken, offerId, amount, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketBuyTicketAsync(buyTicketRequest);
        }

        public Task<DefaultResponse> SetTicketForMe(UserLoginToken userLoginToken, long ticketId, DeviceStruct deviceStruct)
        {
            // SetTicketForMe and SetTicketForCurrentUser take the same arguments; the difference
            // lies only in their request types and endpoints.
            SetTicketForMeRequest setTicketForMeRequest = new SetTicketForMeRequest(userLoginToken, ticketId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketSetTicketForMeAsync(setTicketForMeRequest);
        }

        public Task<DefaultResponse> SetTicketForCurrentUser(UserLoginToken userLoginToken, long ticketId, DeviceStruct deviceStruct)
        {
            SetTicketForCurrentUserRequest setTicketForCurrentUserRequest = new SetTicketForCurrentUserRequest(userLoginToken, ticketId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketSetTicketForCurrentUserAsync(setTicketForCurrentUserRequest);
        }

        public Task<PayForTicketResponse> PayForTicket(UserLoginToken userLoginToken, long ticketId, DeviceStruct deviceStruct)
        {
            // Takes only a ticket id; no card or amount is passed here.
            PayForTicketRequest payForTicketRequest = new PayForTicketRequest(userLoginToken, ticketId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketPayForTicketAsync(payForTicketRequest);
        }

        public Task<DefaultResponse> StartTransfer(UserLoginToken userLoginToken, long ticketId, DeviceStruct deviceStruct)
        {
            // StartTransfer, CheckTransfer and FinishTransfer are independent calls; this class
            // keeps nothing between them, so the ticket id and user ids must be supplied again on
            // each step.
            StartTransferRequest startTransferRequest = new StartTransferRequest(userLoginToken, ticketId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketStartTransferAsync(startTransferRequest);
        }

        public Task<CheckTransferResponse> CheckTransfer(UserLoginToken userLoginToken, long ticketId, long fromUserId, DeviceStruct deviceStruct)
        {
            // fromUserId is sent with the ticket id; the call returns its own
            // CheckTransferResponse rather than the DefaultResponse used by the start and finish
            // steps.
            CheckTransferRequest checkTransferRequest = new CheckTransferRequest(userLoginToken, ticketId, fromUserId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketCheckTransferAsync(checkTransferRequest);
        }

        public Task<DefaultResponse> FinishTransfer(UserLoginToken userLoginToken, long ticketId, long toUserId, DeviceStruct deviceStruct)
        {
            // toUserId is the only value that separates this request from StartTransfer's.
            FinishTransferRequest finishTransferRequest = new FinishTransferRequest(userLoginToken, ticketId, toUserId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketFinishTransferAsync(finishTransferRequest);
        }

        public Task<DefaultResponse> UseTicket(UserLoginToken userLoginToken, long ticketId, DeviceStruct deviceStruct)
        {
            // Only the ticket id is sent; the result is the generic DefaultResponse.
            UseTicketRequest useTicketRequest = new UseTicketRequest(userLoginToken, ticketId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketUseTicketAsync(useTicketRequest);
        }

        public Task<AuthorizeTicketResponse> AuthorizeTicket(UserLoginToken userLoginToken, long ticketId, bool decision, string reason, DeviceStruct deviceStruct)
        {
            // reason is forwarded whatever the value of decision, so the caller chooses whether to
            // send text with an approval as well as with a refusal.
            AuthorizeTicketRequest authorizeTicketRequest = new AuthorizeTicketRequest(userLoginToken, ticketId, decision, reason, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketAuthorizeTicketAsync(authorizeTicketRequest);
        }

        public Task<VerifyTicketResponse> VerifyTicket(UserLoginToken userLoginToken, long ticketId, long ticketOwnerId, DeviceStruct deviceStruct)
        {
            // ticketOwnerId is sent with the ticket id; both are forwarded unchanged.
            VerifyTicketRequest verifyTicketRequest = new VerifyTicketRequest(userLoginToken, ticketId, ticketOwnerId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketVerifyTicketAsync(verifyTicketRequest);
        }

        public Task<DefaultResponse> SendFeedback(UserLoginToken userLoginToken, RateDto rate, DeviceStruct deviceStruct)
        {
            // The rating arrives as a prebuilt RateDto and is wrapped unchanged.
            SendFeedbackRequest sendFeedbackRequest = new SendFeedbackRequest(userLoginToken, rate, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketSendFeedbackAsync(sendFeedbackRequest);
        }

        public Task<DefaultResponse> SendAnswerToFeedback(UserLoginToken userLoginToken, long rateId, string answer, DeviceStruct deviceStruct)
        {
            // rateId identifies the feedback entry being answered; answer text is forwarded as
            // given.
            SendAnswerToFeedbackRequest sendAnswerToFeedbackRequest = new SendAnswerToFeedbackRequest(userLoginToken, rateId, answer, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketSendAnswerToFeedbackAsync(sendAnswerToFeedbackRequest);
        }

        public Task<GetTicketFeedbackResponse> GetTicketFeedback(UserLoginToken userLoginToken, long ticketId, long offerOwnerId, long userId, DeviceStruct deviceStruct)
        {
            // Three separate ids are forwarded in this order after the token: ticketId,
            // offerOwnerId, userId; swapping the two user ids compiles silently because both are
            // long.
            GetTicketFeedbackRequest getTicketFeedbackRequest = new GetTicketFeedbackRequest(userLoginToken, ticketId, offerOwnerId, userId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketGetTicketFeedbackAsync(getTicketFeedbackRequest);
        }

        public Task<GetTicketResponse> GetTicket(UserLoginToken userLoginToken, long ticketId, DeviceStruct deviceStruct)
        {
            GetTicketRequest getTicketRequest = new GetTicketRequest(userLoginToken, ticketId, Consts.SecretHash, deviceStruct);
            return _webServiceClient.TicketGetTicketAsync(getTicketRequest);
        }

        //user account
        //unlogged
        public Task<LoginResponse> LoginByEmailOrPhone(string userEmailOrPhone, string passwordHash, DeviceStruct deviceStruct)
        {
            // Login requests carry no UserLoginToken. This one uses an object initializer and
            // converts the DeviceStruct into the login-specific
            // LoginByEmailOrPhoneNumberRequestDeviceStruct instead of passing it directly.
            LoginByEmailOrPhoneNumberRequest request =
            new LoginByEmailOrPhoneNumberRequest
            {
                EmailOrPhoneNumber = userEmailOrPhone,
                UserPassHash = passwordHash,
                SecretHash = Consts.SecretHash,
                DeviceStruct = new LoginByEmailOrPhoneNumberRequestDeviceStruct(deviceStruct)
            };

            return _webServiceClient.PostUserNoLoginLoginByEmailOrPhoneNumberAsync(request);
        }

        public Task<LoginResponse> LoginByGoogle(string googleUserToken, DeviceStruct deviceStruct, string secretKey)
        {
            // The secret comes from the secretKey argument here instead of Consts.SecretHash, as
            // it does in LoginByFacebook, so whatever the caller passes is what gets sent.
            LoginByGoogleRequest request = new LoginByGoogleRequest(googleUserToken, deviceStruct, secretKey);
            return _webServiceClient.PostUserNoLoginLoginByGoogleAsync(request);
        }

        public Task<LoginResponse> LoginByFacebook(string facebookAccesToken, string facebookId, DeviceStruct deviceStruct, string secretKey)
        {
            // Both the access token and the Facebook id are forwarded with the caller's secretKey;
            // none of them is checked here.
            LoginByFacebookRequest request = new LoginByFacebookRequest(facebookAccesToken, facebookId, deviceStruct, secretKey);
            return _webServiceClient.PostUserNoLoginLoginByFacebookAsync(request);
        }

        public Task<RegisterUserResponse> Register(RegisterUserRequest request)
        {
            // The caller's request is sent unchanged; unlike the other methods, nothing is added
            // to it here, including Consts.SecretHash.
            return _webServiceClient.PostUserNoLoginRegisterAsync(request);
        }

        public Task<RegisterCheckBoxesResponse> RegisterCheckBoxes(string languageKey)
        {
            // Carries only a language key and the secret hash: no login token and no DeviceStruct.
            RegisterCheckBoxesRequest registerCheckBoxesRequest = new RegisterCheckBoxesRequest()
            {
                LanguageKey = languageKey,
                SecretHash = Consts.SecretHash
            };

            return _webServiceClient.PostUserNoLoginRegisterCheckBoxesAsync(registerCheckBoxesRequest);
        }

        public Task<RecoverPasswordResponse> RecoverPassword(string emailOrPhone, DeviceStruct deviceStruct)
        {
            // Unlogged recovery call: takes the email or phone string and a DeviceStruct, but no
            // login token.
            RecoverPasswordRequest request = new RecoverPasswordRequest(emailOrPhone, Consts.SecretHash, deviceStruct);
            return _webServiceClient.PostUserNoLoginRecoverPasswordAsync(request);
        }

        public Task<DefaultResponse> CheckCodeToRecoverPassword(string smsCode, DeviceStruct deviceStruct)
        {
            // Sends only the SMS code and device data; this class passes nothing from the
            // RecoverPassword call to this one.
            CheckCodeToRecoverPasswordRequest request = new CheckCodeToRecoverPasswordRequest(smsCode, Consts.SecretHash, deviceStruct);
            return _webServiceClient.PostUserNoLoginCheckCodeToRecoverPasswordAsync(request);
        }

        //logged
        public Task<GetMyAccountResponse> GetMyAccount(UserLoginToken userLoginToken, DeviceStruct deviceStruct)
        {
            // From here on every account call carries the login token, Consts.SecretHash and a
            // DeviceStruct.
            GetMyAccountRequest getMyAccountRequest = new GetMyAccountRequest(userLoginToken, Consts.SecretHash, deviceStruct);
            return _webServiceClient.UserLoginGetMyAccountAsync(getMyAccountRequest);
        }

        public Task<GetOtherAccountInfoResponse> GetOtherAccountInfo(UserLoginToken userLoginToken, DeviceStruct deviceStruct)
        {
            GetOtherAccountInfoRequest request = new GetOtherAccountInfoRequest(userLoginToken, Consts.SecretHash, deviceStruct);
            return _webServiceClient.UserLoginGetOtherAccountInfoAsync(request);
        }

        public Task<SetOtherAccountInfoResponse> SetOtherAccountInfo(UserLoginToken userLoginToken, string urlToTikTok, string urlToInstagram, string urlToFacebook, string description, DeviceStruct deviceStruct)
        {
            // The three link strings and the description are forwarded as given; no URL format
            // check happens in this method.
            SetOtherAccountInfoRequest request = new SetOtherAccountInfoRequest(userLoginToken, urlToTikTok, urlToInstagram, urlToFacebook, description, Consts.SecretHash, deviceStruct);
            return _webServiceClient.UserLoginSetOtherAccountInfoAsync(request);
        }

        public Task<SaveUserProfileResponse> SaveUserProfile(UserLoginToken userLoginToken, SaveUserProfileRequestMyProfileData myProfileData, DeviceStruct deviceStruct)
        {
            // Profile data arrives prebuilt as SaveUserProfileRequestMyProfileData and is wrapped
            // unchanged.
            SaveUserProfileRequest request = new SaveUserProfileRequest(userLoginToken, myProfileData, Consts.SecretHash, deviceStruct);
            return _webServiceClient.UserLoginSaveUserProfileAsync(request);
        }

        public Task<GetUserProfileResponse> GetUserProfile(UserLoginToken userLoginToken, DeviceStruct deviceStruct)
        {
            GetUserProfileRequest request = new GetUserProfileRequest(userLoginToken, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginGetUserProfileAsync(request);
        }

        public Task<GetFullUserProfileResponse> GetFullUserProfile(UserLoginToken userLoginToken, long userId, DeviceStruct deviceStruct)
        {
            // Takes an explicit userId alongside the login token, unlike GetUserProfile, which
            // sends only the token.
            GetFullUserProfileRequest request = new GetFullUserProfileRequest(userLoginToken, userId, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginGetFullUserProfileAsync(request);
        }

        public Task<SetUserLookingResponse> SetUserLookingAsync(UserLoginToken userLoginToken, long userId, bool newValue, DeviceStruct deviceStruct)
        {
            // newValue is forwarded for the given userId; the method name carries an Async suffix
            // that most methods in this class do not.
            var request = new SetUserLookingRequest(userLoginToken, userId, newValue, Consts.SecretHash, deviceStruct);

            return _webServiceClient.SetUserLookingAsync(request);
        }

        public Task<GetFavoriteUsersResponse> GetFavoriteUsersNextPage(UserLoginToken userLoginToken, bool myFavoriteUsers, List<long> exceptUserId, DeviceStruct deviceStruct)
        {
            // One endpoint serves both values of the myFavoriteUsers flag, with exceptUserId as
            // the paging list.
            var request = new GetFavoriteUsersRequest(userLoginToken, myFavoriteUsers, exceptUserId, Consts.SecretHash, deviceStruct);

            return _webServiceClient.GetFavoriteUsersAsync(request);
        }

        public Task<SendSmsCodeResponse> SendSmsCodeAsync(UserLoginToken userLoginToken, string newPhoneNumber, DeviceStruct deviceStruct)
        {
            // The new phone number is sent here; the code that follows is confirmed separately
            // through ConfirmPhoneNumberAsync, which does not resend the number.
            var request = new SendSmsCodeRequest(userLoginToken, newPhoneNumber, Consts.SecretHash, deviceStruct);

            return _webServiceClient.SendSmsCodeAsync(request);
        }

        public Task<ConfirmPhoneNumberResponse> ConfirmPhoneNumberAsync(UserLoginToken userLoginToken, string smsCode, DeviceStruct deviceStruct)
        {
            // Sends only the SMS code with the token; the phone number from SendSmsCodeAsync is
            // not repeated.
            var request = new ConfirmPhoneNumberRequest(userLoginToken, smsCode, Consts.SecretHash, deviceStruct);

            return _webServiceClient.ConfirmPhoneNumberAsync(request);
        }

        public Task<GetUserFeedbackResponse> GetUserFeedback(UserLoginToken userLoginToken, long userId, List<long> exceptRatesId, DeviceStruct deviceStruct)
        {
            // Paged by exceptRatesId like GetOfferFeedback, but keyed by user id instead of offer
            // id.
            var request = new GetUserFeedbackRequest(userLoginToken, userId, exceptRatesId, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginGetUserFeedbackAsync(request);
        }

        public Task<GetNotificationNextPageResponse> GetNotificationNextPage(UserLoginToken userLoginToken, List<long> exceptNotificationId, DeviceStruct deviceStruct)
        {
            // Notifications page by exceptNotificationId with no offset.
            var request = new GetNotificationNextPageRequest(userLoginToken, exceptNotificationId, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginGetNotificationNextPageAsync(request);
        }

        public Task<DefaultResponse> SetRecommendation(UserLoginToken userLoginToken, long? recommendationByUserId, DeviceStruct deviceStruct)
        {
            // recommendationByUserId is nullable and forwarded as is, so null reaches the request
            // without being replaced.
            var request = new SetRecommendationRequest(userLoginToken, recommendationByUserId, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginSetRecommendationAsync(request);
        }

        public Task<GetRecommendationResponse> GetRecommendation(UserLoginToken userLoginToken, DeviceStruct deviceStruct)
        {
            var request = new GetRecommendationRequest(userLoginToken, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginGetRecommendationAsync(request);
        }

        public Task<GetPaymentByBalanceResponse> GetPaymentByBalance(UserLoginToken userLoginToken, DeviceStruct deviceStruct)
        {
            var request = new GetPaymentByBalanceRequest(userLoginToken, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginGetPaymentByBalanceAsync(request);
        }

        public Task<SetPaymentByBalanceResponse> SetPaymentByBalance(UserLoginToken userLoginToken, bool isEnabled, DeviceStruct deviceStruct)
        {
            // isEnabled is forwarded as given, so one call serves both values of the setting.
            var request = new SetPaymentByBalanceRequest(userLoginToken, isEnabled, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginSetPaymentByBalanceAsync(request);
        }

        public Task<GetMyBalanceResponse> GetMyBalance(UserLoginToken userLoginToken, DeviceStruct deviceStruct)
        {
            var request = new GetMyBalanceRequest(userLoginToken, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginGetMyBalanceAsync(request);
        }

        public Task<GetMyBalanceDetailsResponse> GetMyBalanceDetails(UserLoginToken userLoginToken, DeviceStruct deviceStruct)
        {
            // Takes no parameters beyond the token and device data, the same as GetMyBalance.
            var request = new GetMyBalanceDetailsRequest(userLoginToken, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginGetMyBalanceDetailsAsync(request);
        }

        public Task<SetPaymentByOnlineResponse> SetPaymentByOnline(UserLoginToken userLoginToken, bool isEnabled, DeviceStruct deviceStruct)
        {
            // Same shape as SetPaymentByBalance, sent to the online-payment endpoint.
            var request = new SetPaymentByOnlineRequest(userLoginToken, isEnabled, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginSetPaymentByOnlineAsync(request);
        }

        public Task<GetPaymentByOnlineResponse> GetPaymentByOnline(UserLoginToken userLoginToken, DeviceStruct deviceStruct)
        {
            var request = new GetPaymentByOnlineRequest(userLoginToken, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginGetPaymentByOnlineAsync(request);
        }

        public Task<GetMyCardListResponse> GetMyCardList(UserLoginToken userLoginToken, DeviceStruct deviceStruct)
        {
            // GetMyCardList and GetMyValidCardList send identical arguments; only their request
            // types and endpoints differ.
            var request = new GetMyCardListRequest(userLoginToken, Consts.SecretHash, deviceStruct);

            return _webServiceClient.GetMyCardListAsync(request);
        }

        public Task<GetMyValidCardListResponse> GetMyValidCardList(UserLoginToken userLoginToken, DeviceStruct deviceStruct)
        {
            var request = new GetMyValidCardListRequest(userLoginToken, Consts.SecretHash, deviceStruct);

            return _webServiceClient.GetMyValidCardListAsync(request);
        }

        public Task<DeleteCardResponse> DeleteCard(UserLoginToken userLoginToken, long cardId, DeviceStruct deviceStruct)
        {
            // Removes one card by id; the card id is a long like the other ids.
            var request = new DeleteCardRequest(userLoginToken, cardId, Consts.SecretHash, deviceStruct);

            return _webServiceClient.DeleteCardAsync(request);
        }

        public Task<AddCardResponse> AddCard(UserLoginToken userLoginToken, CardInfo card, DeviceStruct deviceStruct)
        {
            // The card details arrive as a prebuilt CardInfo and are wrapped unchanged.
            var request = new AddCardRequest(userLoginToken, card, Consts.SecretHash, deviceStruct);

            return _webServiceClient.AddCardAsync(request);
        }

        public Task<SetCardParamsResponse> SetCardParams(UserLoginToken userLoginToken, bool isEnabled, long cardId, DeviceStruct deviceStruct)
        {
            // Note the order: isEnabled comes before cardId here, matching the
            // SetCardParamsRequest constructor.
            var request = new SetCardParamsRequest(userLoginToken, isEnabled, cardId, Consts.SecretHash, deviceStruct);

            return _webServiceClient.SetCardParamsAsync(request);
        }

        public Task<SetCardAsDepositResponse> SetCardAsDeposit(UserLoginToken userLoginToken, long? cardId, DeviceStruct deviceStruct)
        {
            // cardId is nullable and forwarded as is, so a null card id is sent rather than
            // rejected here.
            var request = new SetCardAsDepositRequest(userLoginToken, cardId, Consts.SecretHash, deviceStruct);

            return _webServiceClient.SetCardAsDepositAsync(request);
        }

        public Task<PayOutMoneyResponse> PayOutMoney(UserLoginToken userLoginToken, double value, DeviceStruct deviceStruct)
        {
            // value is a double forwarded without any range or rounding in this method, so zero,
            // negative or fractional amounts reach the request exactly as given.
            var request = new PayOutMoneyRequest(userLoginToken, value, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginPayOutMoneyAsync(request);
        }

        public Task<GetChatSettingsResponse> GetChatSettings(UserLoginToken userLoginToken, DeviceStruct deviceStruct)
        {
            var request = new GetChatSettingsRequest(userLoginToken, Consts.SecretHash, deviceStruct);

            return _webServiceClient.UserLoginGetChatSettingsAsync(request);
        }

        public Task<SetChatSettingsResponse> SetChatSettings(UserLoginToken userLoginToken, bool notificationPushIsEnabled, bool soundOnNotificationPushIsEnabled, bool showNotificationInAppIsEnabled, int? deleteMessagesAfterDays, DeviceStruct deviceStruct)
        {
            // deleteMessagesAfterDays is nullable and forwarded as is; the three flags are passed
            // positionally, so their order must match the SetChatSettingsRequest constructor.
            var request = new SetChatSettingsRequest
                (
                    userLoginToken,
                    notificationPushIsEnabled,
                    soundOnNotificationPushIsEnabled,
                    showNotificationInAppIsEnabled,
                    deleteMessagesAfterDays,
                    Consts.SecretHash,
                    deviceStruct
                );

            return _webServiceClient.UserLoginSetChatSettingsAsync(request);
        }

        public Task<GetCitesResponse> GetCites(UserLoginToken userLoginToken)
        {
            // Reference-data lookups such as this one and GetDresscodes carry no DeviceStruct,
            // only the token and Consts.SecretHash.
            GetCitesRequest request = new GetCitesRequest(userLoginToken, Consts.SecretHash);
            return _webServiceClient.GetCitesAsync(request);
        }

        public Task<GetDresscodesResponse> GetDresscodes(UserLoginToken userLoginToken)
        {
            GetDresscodesRequest request = new GetDresscodesRequest(userLoginToken, Consts.SecretHash);
            return _webServiceClient.GetDresscodesAsync(request);
        }

        public Task<GetRegionsResponse> GetRegions(UserLoginToken userLoginToken, int cityId)
        {
            // cityId is an int and is forwarded unchanged into the regions request.
            GetRegionsRequest request = new GetRegionsRequest(userLoginToken, cityId, Consts.SecretHash);
            return _webServiceClient.GetRegionsAsync(request);
        }

        //user
        public Task<GetUserPhotoResponse> GetUserPhoto(UserLoginToken userLoginToken, long userId)
        {
            // The token is first wrapped in GetUserPhotoRequestUserLoginToken, because this
            // request type takes its own token type rather than UserLoginToken.
            GetUserPhotoRequest getUserPhotoRequest = new GetUserPhotoRequest(new GetUserPhotoRequestUserLoginToken(userLoginToken), userId, Consts.SecretHash);
            return _webServiceClient.GetUserPhotoAsync(getUserPhotoRequest);
        }

        public Task<GetUserBasicDataResponse> GetUserBasicData(UserLoginToken userLoginToken, long userId, DeviceStruct deviceStruct)
        {
            // Carries the target userId with the caller's token and device data.
            var request = new GetUserBasicDataRequest(userLoginToken, userId, Consts.SecretHash, deviceStruct);

            return _webServiceClient.GetUserBasicDataAsync(request);
        }

        public Task<GetUsersResponse> GetUsers(UserLoginToken userLoginToken, List<long> exceptIds, UserFilter userFilter, DeviceStruct deviceStruct)
        {
            // Combines the caller's UserFilter with exceptIds as the paging list; both are
            // forwarded unchanged, null included.
            GetUsersRequest request = new GetUsersRequest(userLoginToken, exceptIds, userFilter, Consts.SecretHash, deviceStruct);
            return _webServiceClient.GetUsersAsync(request);
        }
    }
}
