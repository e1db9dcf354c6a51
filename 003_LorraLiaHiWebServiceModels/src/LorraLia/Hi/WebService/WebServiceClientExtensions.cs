using LorraLia.Hi.WebService;
using LorraLia.Hi.WebService.Models;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace LorraLia.Hi.WebService
{
    /// <summary>
    /// Extension methods for WebServiceClient.
    /// </summary>
    public static class WebServiceClientExtensions
    {
            /// <summary>
            /// GetMyChats
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetMyChatsResponse ChatGetMyChats(this IWebServiceClient operations, GetMyChatsRequest body = default(GetMyChatsRequest))
            {
                // Blocking form of ChatGetMyChatsAsync. StartNew on TaskScheduler.Default starts
                // the async call on a pool thread with no SynchronizationContext, so awaits inside
                // it never need the calling thread that GetResult is blocking.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).ChatGetMyChatsAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetMyChats
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetMyChatsResponse> ChatGetMyChatsAsync(this IWebServiceClient operations, GetMyChatsRequest body = default(GetMyChatsRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // ConfigureAwait(false) lets the rest of this method resume on any thread. The
                // blocking wrapper depends on this, because its caller is parked in GetResult and
                // cannot run a posted continuation.
                using (var _result = await operations.ChatGetMyChatsWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The using block disposes the HTTP request and response when this returns.
                    // Only the deserialized Body leaves, so status code and headers are lost; call
                    // ChatGetMyChatsWithHttpMessagesAsync directly to read them.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetMyChatMessages
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetMyChatMessagesResponse GetMyChatMessages(this IWebServiceClient operations, GetMyChatMessagesRequest body = default(GetMyChatMessagesRequest))
            {
                // StartNew with an async lambda yields Task<Task<GetMyChatMessagesResponse>>.
                // Without Unwrap, GetResult would hand back the inner task instead of the
                // response, and failures from the request would go unobserved.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetMyChatMessagesAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetMyChatMessages
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetMyChatMessagesResponse> GetMyChatMessagesAsync(this IWebServiceClient operations, GetMyChatMessagesRequest body = default(GetMyChatMessagesRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null argument means this call adds no headers of its own. Anything the
                // service expects, such as the bearer token in the remarks, has to come from how
                // the client itself is set up.
                using (var _result = await operations.GetMyChatMessagesWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before the using block disposes the response. Moving this
                    // return out of the block would still compile, but it would no longer keep the
                    // read inside the response's lifetime.
                    return _result.Body;
                }
            }

            /// <summary>
            /// AddChat
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static AddChatResponse ChatAddChat(this IWebServiceClient operations, AddChatRequest body = default(AddChatRequest))
            {
                // GetAwaiter().GetResult() rethrows the exception from ChatAddChatAsync as it is.
                // Result or Wait() would wrap it in AggregateException, and catch clauses written
                // for the async form would then miss it.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).ChatAddChatAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// AddChat
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AddChatResponse> ChatAddChatAsync(this IWebServiceClient operations, AddChatRequest body = default(AddChatRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // cancellationToken goes straight to the HTTP call. The blocking ChatAddChat omits
                // it, so that form runs with the default token and cannot be cancelled by its
                // caller.
                using (var _result = await operations.ChatAddChatWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the deserialized AddChatResponse is returned. The response message is
                    // disposed on the way out, so callers cannot get back to the raw content from
                    // here.
                    return _result.Body;
                }
            }

            /// <summary>
            /// AddChatByUserId
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static AddChatByUserIdResponse AddChatByUserId(this IWebServiceClient operations, AddChatByUserIdRequest body = default(AddChatByUserIdRequest))
            {
                // The client is passed as the StartNew state object and cast back inside the
                // lambda. body is still captured by the closure, so one delegate is allocated per
                // call either way.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).AddChatByUserIdAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// AddChatByUserId
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AddChatByUserIdResponse> AddChatByUserIdAsync(this IWebServiceClient operations, AddChatByUserIdRequest body = default(AddChatByUserIdRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // body defaults to null and is passed on unchanged. This method does no validation
                // of its own; any check on AddChatByUserIdRequest happens inside
                // AddChatByUserIdWithHttpMessagesAsync or on the service.
                using (var _result = await operations.AddChatByUserIdWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned AddChatByUserIdResponse outlives the disposed HTTP response.
                    // The disposal covers the request and response messages, not this object.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MuteChat
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static MuteChatResponse ChatMuteChat(this IWebServiceClient operations, MuteChatRequest body = default(MuteChatRequest))
            {
                // CancellationToken.None only governs whether StartNew may skip the delegate. Once
                // ChatMuteChatAsync is running, nothing here can stop it, and the calling thread
                // stays blocked until the request finishes or throws.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).ChatMuteChatAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MuteChat
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<MuteChatResponse> ChatMuteChatAsync(this IWebServiceClient operations, MuteChatRequest body = default(MuteChatRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Exceptions from the HTTP call propagate out of the await before the using body
                // runs. The using still disposes whatever response object was assigned, and
                // nothing here catches or converts errors.
                using (var _result = await operations.ChatMuteChatWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returning from inside using is intended: Body has already been deserialized
                    // into a MuteChatResponse, and the message it came from is released
                    // immediately afterwards.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetUnreadMessages
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetUnreadMessagesResponse GetUnreadMessages(this IWebServiceClient operations, GetUnreadMessagesRequest body = default(GetUnreadMessagesRequest))
            {
                // TaskScheduler.Default is named explicitly. Without it StartNew would use
                // TaskScheduler.Current, and when called from inside a task on a custom scheduler,
                // GetUnreadMessagesAsync would be queued there instead of on the pool.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetUnreadMessagesAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetUnreadMessages
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetUnreadMessagesResponse> GetUnreadMessagesAsync(this IWebServiceClient operations, GetUnreadMessagesRequest body = default(GetUnreadMessagesRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Each await of this call sends a new request. Nothing is cached here, so a caller
                // that polls repeatedly for unread messages pays a full round trip every time.
                using (var _result = await operations.GetUnreadMessagesWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Callers that need the HTTP status of the unread-messages request must use
                    // GetUnreadMessagesWithHttpMessagesAsync. This wrapper drops everything except
                    // the deserialized body.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetPhonesHiCommunity
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetPhonesHiCommunityResponse GetPhonesHiCommunity(this IWebServiceClient operations, GetPhonesHiCommunityRequest body = default(GetPhonesHiCommunityRequest))
            {
                // TaskCreationOptions.None keeps this a normal pool work item rather than a
                // dedicated thread. The pool thread is freed at the first real await, while the
                // calling thread stays blocked for the whole request.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetPhonesHiCommunityAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetPhonesHiCommunity
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetPhonesHiCommunityResponse> GetPhonesHiCommunityAsync(this IWebServiceClient operations, GetPhonesHiCommunityRequest body = default(GetPhonesHiCommunityRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The request type GetPhonesHiCommunityRequest is sent as the body even though the
                // call reads data. Any lookup criteria therefore travel in the payload, not in the
                // URL.
                using (var _result = await operations.GetPhonesHiCommunityWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The disposed response takes no part in the returned
                    // GetPhonesHiCommunityResponse. Holding on to the result does not keep a
                    // connection or stream open.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetChatMessageFile
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetChatMessageFileResponse GetChatMessageFile(this IWebServiceClient operations, GetChatMessageFileRequest body = default(GetChatMessageFileRequest))
            {
                // Blocking form of GetChatMessageFileAsync. The whole file response is received
                // and deserialized before GetResult returns, so the calling thread waits for the
                // full transfer.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetChatMessageFileAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetChatMessageFile
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetChatMessageFileResponse> GetChatMessageFileAsync(this IWebServiceClient operations, GetChatMessageFileRequest body = default(GetChatMessageFileRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // A file result still goes through the same path as every other call: the content
                // ends up in the GetChatMessageFileResponse model, not a stream the caller reads
                // later.
                using (var _result = await operations.GetChatMessageFileWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Because the response is disposed here, Body has to hold the file content
                    // already. Any code that expected to stream from the HTTP content after this
                    // point would find it released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// RemoveMyMessage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static RemoveMyMessageResponse RemoveMyMessage(this IWebServiceClient operations, RemoveMyMessageRequest body = default(RemoveMyMessageRequest))
            {
                // Blocking form of RemoveMyMessageAsync, with the same pattern as every other
                // wrapper in this class. If the async signature gains or loses a parameter, this
                // lambda must change with it.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).RemoveMyMessageAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// RemoveMyMessage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<RemoveMyMessageResponse> RemoveMyMessageAsync(this IWebServiceClient operations, RemoveMyMessageRequest body = default(RemoveMyMessageRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // There is no retry or idempotency handling in this method. If the await throws
                // after the service has acted, calling again issues a second removal request.
                using (var _result = await operations.RemoveMyMessageWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // RemoveMyMessageResponse is whatever the service returned. Whether the
                    // message was actually removed has to be read from its fields; this wrapper
                    // does not inspect them.
                    return _result.Body;
                }
            }

            /// <summary>
            /// RemoveChat
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static RemoveChatResponse RemoveChat(this IWebServiceClient operations, RemoveChatRequest body = default(RemoveChatRequest))
            {
                // The blocking RemoveChat passes only body to RemoveChatAsync, so the default
                // cancellation token is used. Callers that need a timeout or cancel button should
                // use the async form.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).RemoveChatAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// RemoveChat
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<RemoveChatResponse> RemoveChatAsync(this IWebServiceClient operations, RemoveChatRequest body = default(RemoveChatRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // ConfigureAwait(false) also means any code after this await in a caller's UI
                // method still resumes on the caller's context, because only this method's
                // continuation is detached.
                using (var _result = await operations.RemoveChatWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the deserialized RemoveChatResponse survives the using block. The
                    // underlying request and response messages are disposed before the caller sees
                    // the result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferGetMyPublicOfferNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetNextPageResponse MyOfferGetMyPublicOfferNextPage(this IWebServiceClient operations, GetNextPageRequest body = default(GetNextPageRequest))
            {
                // The four MyOffer…NextPage calls share GetNextPageRequest and
                // GetNextPageResponse. The request type does not choose the list; the method does,
                // so here the public offers endpoint is hit.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferGetMyPublicOfferNextPageAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferGetMyPublicOfferNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetNextPageResponse> MyOfferGetMyPublicOfferNextPageAsync(this IWebServiceClient operations, GetNextPageRequest body = default(GetNextPageRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Each page is a separate request. Paging state lives entirely in the
                // GetNextPageRequest the caller builds, since this method keeps nothing between
                // calls.
                using (var _result = await operations.MyOfferGetMyPublicOfferNextPageWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetNextPageResponse is shared with the other page calls. Code that consumes
                    // it cannot tell from the type alone which list it came from.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferGetMyWIPOfferNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetNextPageResponse MyOfferGetMyWIPOfferNextPage(this IWebServiceClient operations, GetNextPageRequest body = default(GetNextPageRequest))
            {
                // Same request type as the public list, but this wrapper calls the
                // work-in-progress endpoint. Swapping one of these method names for another
                // silently fetches a different list.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferGetMyWIPOfferNextPageAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferGetMyWIPOfferNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetNextPageResponse> MyOfferGetMyWIPOfferNextPageAsync(this IWebServiceClient operations, GetNextPageRequest body = default(GetNextPageRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The async overload forwards cancellationToken, so a page load for the
                // work-in-progress list can be abandoned. The blocking
                // MyOfferGetMyWIPOfferNextPage above cannot be.
                using (var _result = await operations.MyOfferGetMyWIPOfferNextPageWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned page type is identical to the other MyOffer page calls, so
                    // caching by type alone would mix lists. Any cache has to be keyed by the
                    // method used.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferGetMyCurrentOfferNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetNextPageResponse MyOfferGetMyCurrentOfferNextPage(this IWebServiceClient operations, GetNextPageRequest body = default(GetNextPageRequest))
            {
                // Blocking call for the current-offers page. It shares request and response types
                // with the public, WIP and finished variants, and differs only in which operation
                // is invoked.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferGetMyCurrentOfferNextPageAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferGetMyCurrentOfferNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetNextPageResponse> MyOfferGetMyCurrentOfferNextPageAsync(this IWebServiceClient operations, GetNextPageRequest body = default(GetNextPageRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No headers are added per call (the null argument), so the bearer token the
                // remarks require must already be present on the client when this runs.
                using (var _result = await operations.MyOfferGetMyCurrentOfferNextPageWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the page body leaves this method. Paging metadata carried in HTTP
                    // headers, if any, is discarded along with the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferGetMyFinishedOfferNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetNextPageResponse MyOfferGetMyFinishedOfferNextPage(this IWebServiceClient operations, GetNextPageRequest body = default(GetNextPageRequest))
            {
                // Blocking call for the finished-offers page. It uses the same StartNew, Unwrap
                // and GetResult chain, so exceptions surface unwrapped here as in the async form.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferGetMyFinishedOfferNextPageAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferGetMyFinishedOfferNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetNextPageResponse> MyOfferGetMyFinishedOfferNextPageAsync(this IWebServiceClient operations, GetNextPageRequest body = default(GetNextPageRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // As with the other page calls, nothing is retained between requests; the caller
                // owns the page position inside GetNextPageRequest.
                using (var _result = await operations.MyOfferGetMyFinishedOfferNextPageWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the same GetNextPageResponse type as OfferGetNextPage further down,
                    // which needs no login. The two are still different endpoints.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferAddOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static AddOfferResponse MyOfferAddOffer(this IWebServiceClient operations, AddOfferRequest body = default(AddOfferRequest))
            {
                // Blocking form of MyOfferAddOfferAsync. A pool thread and the caller's thread are
                // both tied up until the offer is created or the call throws.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferAddOfferAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferAddOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AddOfferResponse> MyOfferAddOfferAsync(this IWebServiceClient operations, AddOfferRequest body = default(AddOfferRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Nothing here guards against sending the same AddOfferRequest twice. Each await
                // is a separate creation request to the service.
                using (var _result = await operations.MyOfferAddOfferWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // AddOfferResponse is returned as deserialized. Any identifier for the new
                    // offer has to be taken from it, because the HTTP headers are gone once the
                    // using block exits.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferGetMyOfferBasic
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetMyOfferBasicResponse MyOfferGetMyOfferBasic(this IWebServiceClient operations, GetMyOfferBasicRequest body = default(GetMyOfferBasicRequest))
            {
                // Blocking read of an offer's basic section. Like every wrapper here it cannot be
                // cancelled, so a slow service blocks the caller for the full HTTP timeout.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferGetMyOfferBasicAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferGetMyOfferBasic
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetMyOfferBasicResponse> MyOfferGetMyOfferBasicAsync(this IWebServiceClient operations, GetMyOfferBasicRequest body = default(GetMyOfferBasicRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The offer is edited in sections (basic, image, map). This call reads only the
                // basic section; the others have their own Get/Save pairs below.
                using (var _result = await operations.MyOfferGetMyOfferBasicWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The deserialized GetMyOfferBasicResponse is independent of the disposed
                    // response, so it can be edited and sent back through MyOfferSaveMyOfferBasic.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferSaveMyOfferBasic
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static SaveMyOfferBasicResponse MyOfferSaveMyOfferBasic(this IWebServiceClient operations, SaveMyOfferBasicRequest body = default(SaveMyOfferBasicRequest))
            {
                // Blocking save of the basic section. Exceptions from the service come out of
                // GetResult with their original type, not as AggregateException.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferSaveMyOfferBasicAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferSaveMyOfferBasic
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<SaveMyOfferBasicResponse> MyOfferSaveMyOfferBasicAsync(this IWebServiceClient operations, SaveMyOfferBasicRequest body = default(SaveMyOfferBasicRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The save sends the whole SaveMyOfferBasicRequest. This method neither merges it
                // with server state nor compares it against a previous read.
                using (var _result = await operations.MyOfferSaveMyOfferBasicWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // SaveMyOfferBasicResponse is returned without inspection. A failed save that
                    // the service reports inside the body rather than through an HTTP error passes
                    // through here unnoticed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferGetMyOfferImage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetMyOfferImageResponse MyOfferGetMyOfferImage(this IWebServiceClient operations, GetMyOfferImageRequest body = default(GetMyOfferImageRequest))
            {
                // Blocking image fetch. The image arrives inside the response model, so the
                // calling thread is held until the whole payload is downloaded and deserialized.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferGetMyOfferImageAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferGetMyOfferImage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetMyOfferImageResponse> MyOfferGetMyOfferImageAsync(this IWebServiceClient operations, GetMyOfferImageRequest body = default(GetMyOfferImageRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // As with the chat file call, the image content is materialized into
                // GetMyOfferImageResponse; there is no stream to read after this returns.
                using (var _result = await operations.MyOfferGetMyOfferImageWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Disposal of the HTTP response happens right after this line. The image data
                    // must already be in the returned model to be usable.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferSaveMyOfferImage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse MyOfferSaveMyOfferImage(this IWebServiceClient operations, SaveMyOfferImageRequest body = default(SaveMyOfferImageRequest))
            {
                // Blocking image upload. Note the return type is DefaultResponse, shared with
                // other save-style calls, not an image-specific response.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferSaveMyOfferImageAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferSaveMyOfferImage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> MyOfferSaveMyOfferImageAsync(this IWebServiceClient operations, SaveMyOfferImageRequest body = default(SaveMyOfferImageRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The whole SaveMyOfferImageRequest, image included, is serialized into one
                // request body. There is no chunking or progress reporting at this level.
                using (var _result = await operations.MyOfferSaveMyOfferImageWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // DefaultResponse is the common result type for several operations in this
                    // class. Code handling it cannot tell which call produced it from the type
                    // alone.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferGetMyOfferMap
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetMyOfferMapResponse MyOfferGetMyOfferMap(this IWebServiceClient operations, GetMyOfferMapRequest body = default(GetMyOfferMapRequest))
            {
                // Blocking read of the map section of an offer, one of the three separately
                // editable sections alongside basic and image.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferGetMyOfferMapAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferGetMyOfferMap
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetMyOfferMapResponse> MyOfferGetMyOfferMapAsync(this IWebServiceClient operations, GetMyOfferMapRequest body = default(GetMyOfferMapRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // This reads only the map section; a caller assembling a full offer needs this,
                // MyOfferGetMyOfferBasicAsync and MyOfferGetMyOfferImageAsync.
                using (var _result = await operations.MyOfferGetMyOfferMapWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetMyOfferMapResponse is returned without change. Nothing here validates
                    // location values before handing them back to the caller.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferSaveMyOfferMap
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse MyOfferSaveMyOfferMap(this IWebServiceClient operations, SaveMyOfferMapRequest body = default(SaveMyOfferMapRequest))
            {
                // Blocking save of the map section; returns DefaultResponse like the image save
                // and several offer and ticket actions.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferSaveMyOfferMapAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferSaveMyOfferMap
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> MyOfferSaveMyOfferMapAsync(this IWebServiceClient operations, SaveMyOfferMapRequest body = default(SaveMyOfferMapRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The save is independent of the basic and image saves. Nothing here orders or
                // groups them, so a partly saved offer is possible if a later call fails.
                using (var _result = await operations.MyOfferSaveMyOfferMapWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned DefaultResponse carries the service's result for this save
                    // only; earlier section saves are not reported here.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferPublishMyOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static PublishMyOfferResponse MyOfferPublishMyOffer(this IWebServiceClient operations, PublishMyOfferRequest body = default(PublishMyOfferRequest))
            {
                // Blocking publish. Like every blocking wrapper here, it passes the default token
                // to MyOfferPublishMyOfferAsync, so publishing cannot be interrupted from the
                // caller.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferPublishMyOfferAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferPublishMyOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<PublishMyOfferResponse> MyOfferPublishMyOfferAsync(this IWebServiceClient operations, PublishMyOfferRequest body = default(PublishMyOfferRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Publishing is a single request. Whether the offer's sections are complete enough
                // to publish is decided by the service, not checked in this method.
                using (var _result = await operations.MyOfferPublishMyOfferWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // PublishMyOfferResponse, unlike the Save/BackToWip/Delete calls, has its own
                    // type; callers should read its fields rather than assume success from the
                    // absence of an exception.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferBackToWipMyOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse MyOfferBackToWipMyOffer(this IWebServiceClient operations, BackToWipMyOfferRequest body = default(BackToWipMyOfferRequest))
            {
                // Blocking call that moves an offer back to work in progress. It is the
                // counterpart of MyOfferPublishMyOffer and returns DefaultResponse.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferBackToWipMyOfferAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferBackToWipMyOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> MyOfferBackToWipMyOfferAsync(this IWebServiceClient operations, BackToWipMyOfferRequest body = default(BackToWipMyOfferRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No local state about the offer changes here. Lists fetched earlier with the
                // public or WIP page calls stay stale until they are requested again.
                using (var _result = await operations.MyOfferBackToWipMyOfferWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The DefaultResponse is returned as is, and the HTTP response it came from is
                    // disposed immediately after.
                    return _result.Body;
                }
            }

            /// <summary>
            /// MyOfferDeleteMyOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse MyOfferDeleteMyOffer(this IWebServiceClient operations, DeleteMyOfferRequest body = default(DeleteMyOfferRequest))
            {
                // Blocking delete. An exception from the service reaches the caller unwrapped
                // through GetResult.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).MyOfferDeleteMyOfferAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// MyOfferDeleteMyOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> MyOfferDeleteMyOfferAsync(this IWebServiceClient operations, DeleteMyOfferRequest body = default(DeleteMyOfferRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Repeating this call after a failure sends a new delete request; there is no
                // deduplication in this method.
                using (var _result = await operations.MyOfferDeleteMyOfferWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // DefaultResponse is the only result of a delete. The HTTP status is discarded
                    // here, so use MyOfferDeleteMyOfferWithHttpMessagesAsync if it matters.
                    return _result.Body;
                }
            }

            /// <summary>
            /// OfferGetNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetNextPageResponse OfferGetNextPage(this IWebServiceClient operations, GetNextPageRequest body = default(GetNextPageRequest))
            {
                // Public offer paging. It uses the same GetNextPageRequest as the MyOffer page
                // calls but a different endpoint, and the remarks mark it as callable without
                // login.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).OfferGetNextPageAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// OfferGetNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetNextPageResponse> OfferGetNextPageAsync(this IWebServiceClient operations, GetNextPageRequest body = default(GetNextPageRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No per-call headers are sent. Whether a token is attached depends entirely on
                // how the client was configured, not on this method.
                using (var _result = await operations.OfferGetNextPageWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The page comes back as GetNextPageResponse, the same type as the host's own
                    // page calls. The endpoint, not the type, decides the content.
                    return _result.Body;
                }
            }

            /// <summary>
            /// OfferGetNextPageOfferDtoAsHost
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetNextPageOfferDtoResponse OfferGetNextPageOfferDtoAsHost(this IWebServiceClient operations, GetNextPageOfferDtoRequest body = default(GetNextPageOfferDtoRequest))
            {
                // Host-side offer listing. It shares GetNextPageOfferDtoRequest and Response with
                // the guest variant below; only the endpoint differs.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).OfferGetNextPageOfferDtoAsHostAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// OfferGetNextPageOfferDtoAsHost
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetNextPageOfferDtoResponse> OfferGetNextPageOfferDtoAsHostAsync(this IWebServiceClient operations, GetNextPageOfferDtoRequest body = default(GetNextPageOfferDtoRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The host and guest variants send identical request types, so the caller's role
                // is chosen by calling this method rather than by any field set here.
                using (var _result = await operations.OfferGetNextPageOfferDtoAsHostWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetNextPageOfferDtoResponse is the same type returned by the guest variant;
                    // consumers must track which one they called.
                    return _result.Body;
                }
            }

            /// <summary>
            /// OfferGetNextPageOfferDtoAsGuest
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetNextPageOfferDtoResponse OfferGetNextPageOfferDtoAsGuest(this IWebServiceClient operations, GetNextPageOfferDtoRequest body = default(GetNextPageOfferDtoRequest))
            {
                // Guest-side offer listing, paired with OfferGetNextPageOfferDtoAsHost. Calling
                // the wrong one sends the same request to the other role's endpoint.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).OfferGetNextPageOfferDtoAsGuestAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// OfferGetNextPageOfferDtoAsGuest
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetNextPageOfferDtoResponse> OfferGetNextPageOfferDtoAsGuestAsync(this IWebServiceClient operations, GetNextPageOfferDtoRequest body = default(GetNextPageOfferDtoRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Like the host variant, each page is one request and no paging position is kept
                // here.
                using (var _result = await operations.OfferGetNextPageOfferDtoAsGuestWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returned type matches the host variant exactly, so shared display code can
                    // take either result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// OfferGetOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetOfferResponse OfferGetOffer(this IWebServiceClient operations, GetOfferRequest body = default(GetOfferRequest))
            {
                // Blocking fetch of a single offer. It uses the same StartNew, Unwrap and
                // GetResult chain as every other wrapper, so the behaviour on failure is
                // identical.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).OfferGetOfferAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// OfferGetOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetOfferResponse> OfferGetOfferAsync(this IWebServiceClient operations, GetOfferRequest body = default(GetOfferRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One request per call; repeated lookups of the same offer are not cached.
                using (var _result = await operations.OfferGetOfferWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetOfferResponse is returned as deserialized, without the HTTP status or
                    // headers.
                    return _result.Body;
                }
            }

            /// <summary>
            /// OfferGetOfferFeedback
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetOfferFeedbackResponse OfferGetOfferFeedback(this IWebServiceClient operations, GetOfferFeedbackRequest body = default(GetOfferFeedbackRequest))
            {
                // Blocking fetch of feedback for an offer. Feedback on a single ticket has its own
                // call, TicketGetTicketFeedback, with different types.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).OfferGetOfferFeedbackAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// OfferGetOfferFeedback
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetOfferFeedbackResponse> OfferGetOfferFeedbackAsync(this IWebServiceClient operations, GetOfferFeedbackRequest body = default(GetOfferFeedbackRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // This reads feedback at offer level; writing feedback goes through
                // TicketSendFeedback and TicketSendAnswerToFeedback instead.
                using (var _result = await operations.OfferGetOfferFeedbackWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetOfferFeedbackResponse is returned unchanged; any filtering or sorting
                    // happens on the service or in the caller.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetCites
            /// </summary>
            /// <remarks>
            ///  Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetCitesResponse GetCites(this IWebServiceClient operations, GetCitesRequest body = default(GetCitesRequest))
            {
                // Blocking lookup listed in the remarks as needing no login, so it can run before
                // any token is available. The method name is used as it stands.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetCitesAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetCites
            /// </summary>
            /// <remarks>
            ///  Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetCitesResponse> GetCitesAsync(this IWebServiceClient operations, GetCitesRequest body = default(GetCitesRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Each call issues a fresh request. A caller using this list for pickers should
                // keep the result rather than calling this repeatedly.
                using (var _result = await operations.GetCitesWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetCitesResponse is returned as deserialized, with nothing merged or
                    // filtered here.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetRegions
            /// </summary>
            /// <remarks>
            ///  Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetRegionsResponse GetRegions(this IWebServiceClient operations, GetRegionsRequest body = default(GetRegionsRequest))
            {
                // Blocking region lookup, marked in the remarks as needing no login, like GetCites
                // and GetDresscodes.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetRegionsAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetRegions
            /// </summary>
            /// <remarks>
            ///  Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetRegionsResponse> GetRegionsAsync(this IWebServiceClient operations, GetRegionsRequest body = default(GetRegionsRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No caching here; reference lists like this are re-fetched on every await.
                using (var _result = await operations.GetRegionsWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The disposed HTTP response has no bearing on the returned
                    // GetRegionsResponse.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetDresscodes
            /// </summary>
            /// <remarks>
            ///  Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetDresscodesResponse GetDresscodes(this IWebServiceClient operations, GetDresscodesRequest body = default(GetDresscodesRequest))
            {
                // Blocking lookup of dress codes, marked in the remarks as needing no login.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetDresscodesAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetDresscodes
            /// </summary>
            /// <remarks>
            ///  Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetDresscodesResponse> GetDresscodesAsync(this IWebServiceClient operations, GetDresscodesRequest body = default(GetDresscodesRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One request per call, with the cancellation token passed through so a slow
                // lookup can be abandoned.
                using (var _result = await operations.GetDresscodesWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetDresscodesResponse is returned exactly as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetUserPhoto
            /// </summary>
            /// <remarks>
            ///  Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetUserPhotoResponse GetUserPhoto(this IWebServiceClient operations, GetUserPhotoRequest body = default(GetUserPhotoRequest))
            {
                // Blocking fetch of a user's photo. The caller is held until the whole photo is
                // downloaded into the response model.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetUserPhotoAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetUserPhoto
            /// </summary>
            /// <remarks>
            ///  Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetUserPhotoResponse> GetUserPhotoAsync(this IWebServiceClient operations, GetUserPhotoRequest body = default(GetUserPhotoRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // As with the other binary-style calls, the photo is part of the deserialized
                // model, not a stream left open after this method.
                using (var _result = await operations.GetUserPhotoWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned GetUserPhotoResponse must already contain the photo data,
                    // because the HTTP response is disposed right after this line.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetUserBasicData
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetUserBasicDataResponse GetUserBasicData(this IWebServiceClient operations, GetUserBasicDataRequest body = default(GetUserBasicDataRequest))
            {
                // Blocking fetch of basic data for a user. The fuller profile calls,
                // UserLoginGetUserProfile and UserLoginGetFullUserProfile, are separate operations
                // with their own types.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetUserBasicDataAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetUserBasicData
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetUserBasicDataResponse> GetUserBasicDataAsync(this IWebServiceClient operations, GetUserBasicDataRequest body = default(GetUserBasicDataRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // A single request per call; this method does not combine basic data with profile
                // or photo.
                using (var _result = await operations.GetUserBasicDataWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetUserBasicDataResponse comes back unchanged; the HTTP details are
                    // discarded.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetUsers
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetUsersResponse GetUsers(this IWebServiceClient operations, GetUsersRequest body = default(GetUsersRequest))
            {
                // Blocking user lookup. Any selection criteria travel in GetUsersRequest; the
                // method itself passes body through untouched.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetUsersAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetUsers
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetUsersResponse> GetUsersAsync(this IWebServiceClient operations, GetUsersRequest body = default(GetUsersRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // If body is null it is forwarded as null; this method does not supply defaults
                // for the lookup.
                using (var _result = await operations.GetUsersWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list in GetUsersResponse is returned as the service sent it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketGetNextTicketsPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetNextTicketsPageResponse TicketGetNextTicketsPage(this IWebServiceClient operations, GetNextTicketsPageRequest body = default(GetNextTicketsPageRequest))
            {
                // Blocking ticket paging. Like the offer paging calls, all paging state is in the
                // request the caller supplies.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketGetNextTicketsPageAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketGetNextTicketsPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetNextTicketsPageResponse> TicketGetNextTicketsPageAsync(this IWebServiceClient operations, GetNextTicketsPageRequest body = default(GetNextTicketsPageRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Each page is its own request; nothing is remembered between calls.
                using (var _result = await operations.TicketGetNextTicketsPageWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetNextTicketsPageResponse is returned without the HTTP metadata of the page
                    // request.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketGetTicketsByOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetTicketsByOfferResponse TicketGetTicketsByOffer(this IWebServiceClient operations, GetTicketsByOfferRequest body = default(GetTicketsByOfferRequest))
            {
                // Blocking fetch of the tickets belonging to one offer, distinct from the paged
                // listing above.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketGetTicketsByOfferAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketGetTicketsByOffer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetTicketsByOfferResponse> TicketGetTicketsByOfferAsync(this IWebServiceClient operations, GetTicketsByOfferRequest body = default(GetTicketsByOfferRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The offer is identified only through GetTicketsByOfferRequest; this method adds
                // nothing to the request.
                using (var _result = await operations.TicketGetTicketsByOfferWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetTicketsByOfferResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketBuyTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static BuyTicketResponse TicketBuyTicket(this IWebServiceClient operations, BuyTicketRequest body = default(BuyTicketRequest))
            {
                // Blocking ticket purchase. The caller cannot cancel it once started, and an
                // exception here does not tell the caller whether the service completed the
                // purchase.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketBuyTicketAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketBuyTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<BuyTicketResponse> TicketBuyTicketAsync(this IWebServiceClient operations, BuyTicketRequest body = default(BuyTicketRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No retry or deduplication in this method: awaiting it twice sends two purchase
                // requests.
                using (var _result = await operations.TicketBuyTicketWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // BuyTicketResponse is the only record the caller gets; the HTTP status and
                    // headers are disposed with the response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketSetTicketForMe
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse TicketSetTicketForMe(this IWebServiceClient operations, SetTicketForMeRequest body = default(SetTicketForMeRequest))
            {
                // Blocking call that returns DefaultResponse. It and TicketSetTicketForCurrentUser
                // are separate operations with different request types.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketSetTicketForMeAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketSetTicketForMe
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> TicketSetTicketForMeAsync(this IWebServiceClient operations, SetTicketForMeRequest body = default(SetTicketForMeRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The request is sent as given; this method does not check the ticket's current
                // owner or state first.
                using (var _result = await operations.TicketSetTicketForMeWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // DefaultResponse is shared with many other calls, so its meaning depends on
                    // which operation produced it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketSetTicketForCurrentUser
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse TicketSetTicketForCurrentUser(this IWebServiceClient operations, SetTicketForCurrentUserRequest body = default(SetTicketForCurrentUserRequest))
            {
                // Blocking counterpart of TicketSetTicketForCurrentUserAsync, kept separate from
                // TicketSetTicketForMe; the two are not interchangeable, because they call
                // different operations.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketSetTicketForCurrentUserAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketSetTicketForCurrentUser
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> TicketSetTicketForCurrentUserAsync(this IWebServiceClient operations, SetTicketForCurrentUserRequest body = default(SetTicketForCurrentUserRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Forwarded with no extra headers, so the acting user is whoever the client's own
                // credentials identify.
                using (var _result = await operations.TicketSetTicketForCurrentUserWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns DefaultResponse like the other ticket state changes.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketPayForTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static PayForTicketResponse TicketPayForTicket(this IWebServiceClient operations, PayForTicketRequest body = default(PayForTicketRequest))
            {
                // Blocking payment for a ticket. As with the purchase, a thrown exception does not
                // show whether the service already took the payment.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketPayForTicketAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketPayForTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<PayForTicketResponse> TicketPayForTicketAsync(this IWebServiceClient operations, PayForTicketRequest body = default(PayForTicketRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One payment request per await; repeating the call after a timeout sends the
                // payment again.
                using (var _result = await operations.TicketPayForTicketWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // PayForTicketResponse is returned without its HTTP status, so callers must
                    // rely on its fields or on exceptions.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketStartTransfer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse TicketStartTransfer(this IWebServiceClient operations, StartTransferRequest body = default(StartTransferRequest))
            {
                // Blocking start of a ticket transfer. The transfer spans three calls: start,
                // check, then finish, each a separate request.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketStartTransferAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketStartTransfer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> TicketStartTransferAsync(this IWebServiceClient operations, StartTransferRequest body = default(StartTransferRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Starting a transfer here keeps no state in the client; the later check and
                // finish calls must carry whatever identifies this transfer in their own requests.
                using (var _result = await operations.TicketStartTransferWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // DefaultResponse is all that comes back from the start step.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketCheckTransfer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static CheckTransferResponse TicketCheckTransfer(this IWebServiceClient operations, CheckTransferRequest body = default(CheckTransferRequest))
            {
                // Blocking check of a transfer in progress, between TicketStartTransfer and
                // TicketFinishTransfer.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketCheckTransferAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketCheckTransfer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<CheckTransferResponse> TicketCheckTransferAsync(this IWebServiceClient operations, CheckTransferRequest body = default(CheckTransferRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Each check is a fresh request, so polling means calling this repeatedly; nothing
                // here waits or repeats by itself.
                using (var _result = await operations.TicketCheckTransferWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // CheckTransferResponse, unlike the start and finish steps, has its own type
                    // carrying the check result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketFinishTransfer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse TicketFinishTransfer(this IWebServiceClient operations, FinishTransferRequest body = default(FinishTransferRequest))
            {
                // Blocking finish of a transfer, the last of the start, check and finish steps.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketFinishTransferAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketFinishTransfer
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> TicketFinishTransferAsync(this IWebServiceClient operations, FinishTransferRequest body = default(FinishTransferRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Nothing here confirms that a start or check preceded this call; the order is up
                // to the caller and the service.
                using (var _result = await operations.TicketFinishTransferWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The finish step reports back only through DefaultResponse.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketUseTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse TicketUseTicket(this IWebServiceClient operations, UseTicketRequest body = default(UseTicketRequest))
            {
                // Blocking call marking a ticket as used; it returns DefaultResponse.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketUseTicketAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketUseTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> TicketUseTicketAsync(this IWebServiceClient operations, UseTicketRequest body = default(UseTicketRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Sending this twice issues two requests. Whether the second is rejected is up to
                // the service.
                using (var _result = await operations.TicketUseTicketWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The HTTP status of the use request is lost here; call
                    // TicketUseTicketWithHttpMessagesAsync if it is needed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketVerifyTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static VerifyTicketResponse TicketVerifyTicket(this IWebServiceClient operations, VerifyTicketRequest body = default(VerifyTicketRequest))
            {
                // Blocking ticket verification, separate from TicketAuthorizeTicket and
                // TicketUseTicket, each with its own request type.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketVerifyTicketAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketVerifyTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<VerifyTicketResponse> TicketVerifyTicketAsync(this IWebServiceClient operations, VerifyTicketRequest body = default(VerifyTicketRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Verification is a single request; this method does not go on to authorize or use
                // the ticket.
                using (var _result = await operations.TicketVerifyTicketWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // VerifyTicketResponse is returned as deserialized for the caller to act on.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketAuthorizeTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static AuthorizeTicketResponse TicketAuthorizeTicket(this IWebServiceClient operations, AuthorizeTicketRequest body = default(AuthorizeTicketRequest))
            {
                // Blocking ticket authorization; it has its own response type, unlike
                // TicketUseTicket which returns DefaultResponse.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketAuthorizeTicketAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketAuthorizeTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AuthorizeTicketResponse> TicketAuthorizeTicketAsync(this IWebServiceClient operations, AuthorizeTicketRequest body = default(AuthorizeTicketRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Forwarded with the caller's token so the request can be cancelled in this async
                // form.
                using (var _result = await operations.TicketAuthorizeTicketWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // AuthorizeTicketResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketSendFeedback
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse TicketSendFeedback(this IWebServiceClient operations, SendFeedbackRequest body = default(SendFeedbackRequest))
            {
                // Blocking submission of feedback for a ticket. Answers to feedback go through
                // TicketSendAnswerToFeedback instead.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketSendFeedbackAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketSendFeedback
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> TicketSendFeedbackAsync(this IWebServiceClient operations, SendFeedbackRequest body = default(SendFeedbackRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Each await submits the feedback once; repeating the call submits it again.
                using (var _result = await operations.TicketSendFeedbackWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // DefaultResponse is all the caller gets back from a feedback submission.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketSendAnswerToFeedback
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse TicketSendAnswerToFeedback(this IWebServiceClient operations, SendAnswerToFeedbackRequest body = default(SendAnswerToFeedbackRequest))
            {
                // Blocking submission of an answer to feedback, the reply side of
                // TicketSendFeedback.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketSendAnswerToFeedbackAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketSendAnswerToFeedback
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> TicketSendAnswerToFeedbackAsync(this IWebServiceClient operations, SendAnswerToFeedbackRequest body = default(SendAnswerToFeedbackRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The answer is sent as given in SendAnswerToFeedbackRequest; this method does not
                // look up the feedback first.
                using (var _result = await operations.TicketSendAnswerToFeedbackWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the shared DefaultResponse.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketGetTicketFeedback
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetTicketFeedbackResponse TicketGetTicketFeedback(this IWebServiceClient operations, GetTicketFeedbackRequest body = default(GetTicketFeedbackRequest))
            {
                // Blocking read of a single ticket's feedback, narrower than OfferGetOfferFeedback
                // for a whole offer.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketGetTicketFeedbackAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketGetTicketFeedback
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetTicketFeedbackResponse> TicketGetTicketFeedbackAsync(this IWebServiceClient operations, GetTicketFeedbackRequest body = default(GetTicketFeedbackRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One request per call; results are not cached.
                using (var _result = await operations.TicketGetTicketFeedbackWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetTicketFeedbackResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// TicketGetTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetTicketResponse TicketGetTicket(this IWebServiceClient operations, GetTicketRequest body = default(GetTicketRequest))
            {
                // Blocking fetch of one ticket. The same failure behaviour applies as everywhere
                // else: exceptions surface unwrapped through GetResult.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).TicketGetTicketAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// TicketGetTicket
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetTicketResponse> TicketGetTicketAsync(this IWebServiceClient operations, GetTicketRequest body = default(GetTicketRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // A single request per call, forwarded with no per-call headers.
                using (var _result = await operations.TicketGetTicketWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetTicketResponse is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetMyAccount
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetMyAccountResponse UserLoginGetMyAccount(this IWebServiceClient operations, GetMyAccountRequest body = default(GetMyAccountRequest))
            {
                // Blocking fetch of the logged-in user's account. It depends on the token the
                // client already carries, as this method adds none.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetMyAccountAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetMyAccount
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetMyAccountResponse> UserLoginGetMyAccountAsync(this IWebServiceClient operations, GetMyAccountRequest body = default(GetMyAccountRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The account read comes from the service each time; nothing here caches it.
                using (var _result = await operations.UserLoginGetMyAccountWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetMyAccountResponse is returned without HTTP metadata.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetOtherAccountInfo
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetOtherAccountInfoResponse UserLoginGetOtherAccountInfo(this IWebServiceClient operations, GetOtherAccountInfoRequest body = default(GetOtherAccountInfoRequest))
            {
                // Blocking read of additional account information, paired with
                // UserLoginSetOtherAccountInfo.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetOtherAccountInfoAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetOtherAccountInfo
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetOtherAccountInfoResponse> UserLoginGetOtherAccountInfoAsync(this IWebServiceClient operations, GetOtherAccountInfoRequest body = default(GetOtherAccountInfoRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Reads only this part of the account; profile, chat settings and balances have
                // their own calls.
                using (var _result = await operations.UserLoginGetOtherAccountInfoWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result can be edited and sent back through UserLoginSetOtherAccountInfo;
                    // it does not depend on the disposed response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginSetOtherAccountInfo
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static SetOtherAccountInfoResponse UserLoginSetOtherAccountInfo(this IWebServiceClient operations, SetOtherAccountInfoRequest body = default(SetOtherAccountInfoRequest))
            {
                // Blocking write of additional account information.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginSetOtherAccountInfoAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginSetOtherAccountInfo
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<SetOtherAccountInfoResponse> UserLoginSetOtherAccountInfoAsync(this IWebServiceClient operations, SetOtherAccountInfoRequest body = default(SetOtherAccountInfoRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The request is sent whole; this method does no merge with the server's current
                // values.
                using (var _result = await operations.UserLoginSetOtherAccountInfoWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // SetOtherAccountInfoResponse is returned without inspection.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetChatSettings
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetChatSettingsResponse UserLoginGetChatSettings(this IWebServiceClient operations, GetChatSettingsRequest body = default(GetChatSettingsRequest))
            {
                // Blocking read of chat settings, paired with UserLoginSetChatSettings.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetChatSettingsAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetChatSettings
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetChatSettingsResponse> UserLoginGetChatSettingsAsync(this IWebServiceClient operations, GetChatSettingsRequest body = default(GetChatSettingsRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // A single request per call with no local caching.
                using (var _result = await operations.UserLoginGetChatSettingsWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetChatSettingsResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginSetChatSettings
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static SetChatSettingsResponse UserLoginSetChatSettings(this IWebServiceClient operations, SetChatSettingsRequest body = default(SetChatSettingsRequest))
            {
                // Blocking write of chat settings. Per-chat muting is a separate call,
                // ChatMuteChat.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginSetChatSettingsAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginSetChatSettings
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<SetChatSettingsResponse> UserLoginSetChatSettingsAsync(this IWebServiceClient operations, SetChatSettingsRequest body = default(SetChatSettingsRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The settings in SetChatSettingsRequest are sent as given.
                using (var _result = await operations.UserLoginSetChatSettingsWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // SetChatSettingsResponse is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetUserProfile
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetUserProfileResponse UserLoginGetUserProfile(this IWebServiceClient operations, GetUserProfileRequest body = default(GetUserProfileRequest))
            {
                // Blocking read of a user profile. UserLoginGetFullUserProfile and
                // GetUserBasicData are different operations with their own types.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetUserProfileAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetUserProfile
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetUserProfileResponse> UserLoginGetUserProfileAsync(this IWebServiceClient operations, GetUserProfileRequest body = default(GetUserProfileRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One request per call; no merging with basic data or photo.
                using (var _result = await operations.UserLoginGetUserProfileWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetUserProfileResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetFullUserProfile
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetFullUserProfileResponse UserLoginGetFullUserProfile(this IWebServiceClient operations, GetFullUserProfileRequest body = default(GetFullUserProfileRequest))
            {
                // Blocking read of the full user profile, a separate operation from
                // UserLoginGetUserProfile.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetFullUserProfileAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetFullUserProfile
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetFullUserProfileResponse> UserLoginGetFullUserProfileAsync(this IWebServiceClient operations, GetFullUserProfileRequest body = default(GetFullUserProfileRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The full profile is fetched in one request each time.
                using (var _result = await operations.UserLoginGetFullUserProfileWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetFullUserProfileResponse is returned without HTTP metadata.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginSetUserLooking
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static SetUserLookingResponse SetUserLooking(this IWebServiceClient operations, SetUserLookingRequest body = default(SetUserLookingRequest))
            {
                // The name here is SetUserLooking and the async form is SetUserLookingAsync, so
                // callers and this lambda must use those names.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).SetUserLookingAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginSetUserLooking
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<SetUserLookingResponse> SetUserLookingAsync(this IWebServiceClient operations, SetUserLookingRequest body = default(SetUserLookingRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The flag or data in SetUserLookingRequest is sent as given.
                using (var _result = await operations.SetUserLookingWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // SetUserLookingResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetFavoriteUsers
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetFavoriteUsersResponse GetFavoriteUsers(this IWebServiceClient operations, GetFavoriteUsersRequest body = default(GetFavoriteUsersRequest))
            {
                // Blocking read of the favourite users list.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetFavoriteUsersAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetFavoriteUsers
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetFavoriteUsersResponse> GetFavoriteUsersAsync(this IWebServiceClient operations, GetFavoriteUsersRequest body = default(GetFavoriteUsersRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One request per call; nothing here keeps the list between calls.
                using (var _result = await operations.GetFavoriteUsersWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetFavoriteUsersResponse is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// SendSmsCode
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static SendSmsCodeResponse SendSmsCode(this IWebServiceClient operations, SendSmsCodeRequest body = default(SendSmsCodeRequest))
            {
                // Blocking request to send an SMS code; the code is later sent back through
                // ConfirmPhoneNumber.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).SendSmsCodeAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// SendSmsCode
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<SendSmsCodeResponse> SendSmsCodeAsync(this IWebServiceClient operations, SendSmsCodeRequest body = default(SendSmsCodeRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Every await triggers another send request; nothing here limits how often it is
                // called.
                using (var _result = await operations.SendSmsCodeWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // SendSmsCodeResponse is returned as given; the code itself is checked by the
                    // service in ConfirmPhoneNumber, not here.
                    return _result.Body;
                }
            }

            /// <summary>
            /// ConfirmPhoneNumber
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static ConfirmPhoneNumberResponse ConfirmPhoneNumber(this IWebServiceClient operations, ConfirmPhoneNumberRequest body = default(ConfirmPhoneNumberRequest))
            {
                // Blocking confirmation of a phone number with the code from SendSmsCode.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).ConfirmPhoneNumberAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// ConfirmPhoneNumber
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<ConfirmPhoneNumberResponse> ConfirmPhoneNumberAsync(this IWebServiceClient operations, ConfirmPhoneNumberRequest body = default(ConfirmPhoneNumberRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The code travels in ConfirmPhoneNumberRequest; this method does not check its
                // format.
                using (var _result = await operations.ConfirmPhoneNumberWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // ConfirmPhoneNumberResponse carries the service's verdict; no check is made
                    // on it here.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginSaveUserProfile
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static SaveUserProfileResponse UserLoginSaveUserProfile(this IWebServiceClient operations, SaveUserProfileRequest body = default(SaveUserProfileRequest))
            {
                // Blocking save of the user profile.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginSaveUserProfileAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginSaveUserProfile
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<SaveUserProfileResponse> UserLoginSaveUserProfileAsync(this IWebServiceClient operations, SaveUserProfileRequest body = default(SaveUserProfileRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The whole SaveUserProfileRequest is sent; there is no merge with the stored
                // profile here.
                using (var _result = await operations.UserLoginSaveUserProfileWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // SaveUserProfileResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetUserFeedback
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetUserFeedbackResponse UserLoginGetUserFeedback(this IWebServiceClient operations, GetUserFeedbackRequest body = default(GetUserFeedbackRequest))
            {
                // Blocking read of feedback about a user, separate from offer and ticket feedback
                // calls.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetUserFeedbackAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetUserFeedback
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetUserFeedbackResponse> UserLoginGetUserFeedbackAsync(this IWebServiceClient operations, GetUserFeedbackRequest body = default(GetUserFeedbackRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One request per call with no caching.
                using (var _result = await operations.UserLoginGetUserFeedbackWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetUserFeedbackResponse is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetNotificationNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetNotificationNextPageResponse UserLoginGetNotificationNextPage(this IWebServiceClient operations, GetNotificationNextPageRequest body = default(GetNotificationNextPageRequest))
            {
                // Blocking notification paging; the position is carried entirely in the caller's
                // request.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetNotificationNextPageAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetNotificationNextPage
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetNotificationNextPageResponse> UserLoginGetNotificationNextPageAsync(this IWebServiceClient operations, GetNotificationNextPageRequest body = default(GetNotificationNextPageRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Each page is a new request; nothing is remembered between pages.
                using (var _result = await operations.UserLoginGetNotificationNextPageWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetNotificationNextPageResponse is returned without HTTP metadata.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginSetRecommendation
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse UserLoginSetRecommendation(this IWebServiceClient operations, SetRecommendationRequest body = default(SetRecommendationRequest))
            {
                // Blocking write of a recommendation, returning the shared DefaultResponse.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginSetRecommendationAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginSetRecommendation
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> UserLoginSetRecommendationAsync(this IWebServiceClient operations, SetRecommendationRequest body = default(SetRecommendationRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Sending the same request twice sends two recommendations; there is no
                // deduplication here.
                using (var _result = await operations.UserLoginSetRecommendationWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // DefaultResponse is returned as is.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetRecommendation
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetRecommendationResponse UserLoginGetRecommendation(this IWebServiceClient operations, GetRecommendationRequest body = default(GetRecommendationRequest))
            {
                // Blocking read of recommendations, the read side of UserLoginSetRecommendation.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetRecommendationAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetRecommendation
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetRecommendationResponse> UserLoginGetRecommendationAsync(this IWebServiceClient operations, GetRecommendationRequest body = default(GetRecommendationRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One request per call.
                using (var _result = await operations.UserLoginGetRecommendationWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetRecommendationResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetMyBalance
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetMyBalanceResponse UserLoginGetMyBalance(this IWebServiceClient operations, GetMyBalanceRequest body = default(GetMyBalanceRequest))
            {
                // Blocking balance read. The value is whatever the service reports at request
                // time; nothing here refreshes it later.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetMyBalanceAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetMyBalance
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetMyBalanceResponse> UserLoginGetMyBalanceAsync(this IWebServiceClient operations, GetMyBalanceRequest body = default(GetMyBalanceRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Balance and balance details are separate operations; this one fetches only the
                // summary.
                using (var _result = await operations.UserLoginGetMyBalanceWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetMyBalanceResponse is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetMyBalanceDetails
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetMyBalanceDetailsResponse UserLoginGetMyBalanceDetails(this IWebServiceClient operations, GetMyBalanceDetailsRequest body = default(GetMyBalanceDetailsRequest))
            {
                // Blocking read of balance details, the itemised counterpart of
                // UserLoginGetMyBalance.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetMyBalanceDetailsAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetMyBalanceDetails
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetMyBalanceDetailsResponse> UserLoginGetMyBalanceDetailsAsync(this IWebServiceClient operations, GetMyBalanceDetailsRequest body = default(GetMyBalanceDetailsRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // A single request per call; details are not combined with the summary here.
                using (var _result = await operations.UserLoginGetMyBalanceDetailsWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetMyBalanceDetailsResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginPayOutMoney
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static PayOutMoneyResponse UserLoginPayOutMoney(this IWebServiceClient operations, PayOutMoneyRequest body = default(PayOutMoneyRequest))
            {
                // Blocking payout request. An exception does not show whether the service already
                // started the payout.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginPayOutMoneyAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginPayOutMoney
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<PayOutMoneyResponse> UserLoginPayOutMoneyAsync(this IWebServiceClient operations, PayOutMoneyRequest body = default(PayOutMoneyRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Awaiting this twice sends two payout requests; this method has no deduplication.
                using (var _result = await operations.UserLoginPayOutMoneyWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // PayOutMoneyResponse is the caller's only record of the result.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginSetPaymentByBalance
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static SetPaymentByBalanceResponse UserLoginSetPaymentByBalance(this IWebServiceClient operations, SetPaymentByBalanceRequest body = default(SetPaymentByBalanceRequest))
            {
                // Blocking write of the balance payment setting, paired with
                // UserLoginGetPaymentByBalance.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginSetPaymentByBalanceAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginSetPaymentByBalance
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<SetPaymentByBalanceResponse> UserLoginSetPaymentByBalanceAsync(this IWebServiceClient operations, SetPaymentByBalanceRequest body = default(SetPaymentByBalanceRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The setting in SetPaymentByBalanceRequest is sent as given; the online payment
                // setting is a separate call.
                using (var _result = await operations.UserLoginSetPaymentByBalanceWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // SetPaymentByBalanceResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginSetPaymentByOnline
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static SetPaymentByOnlineResponse UserLoginSetPaymentByOnline(this IWebServiceClient operations, SetPaymentByOnlineRequest body = default(SetPaymentByOnlineRequest))
            {
                // Blocking write of the online payment setting, paired with
                // UserLoginGetPaymentByOnline.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginSetPaymentByOnlineAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginSetPaymentByOnline
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<SetPaymentByOnlineResponse> UserLoginSetPaymentByOnlineAsync(this IWebServiceClient operations, SetPaymentByOnlineRequest body = default(SetPaymentByOnlineRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Independent of the balance setting; nothing here keeps the two consistent.
                using (var _result = await operations.UserLoginSetPaymentByOnlineWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // SetPaymentByOnlineResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetPaymentByBalance
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetPaymentByBalanceResponse UserLoginGetPaymentByBalance(this IWebServiceClient operations, GetPaymentByBalanceRequest body = default(GetPaymentByBalanceRequest))
            {
                // Blocking read of the balance payment setting.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetPaymentByBalanceAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetPaymentByBalance
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetPaymentByBalanceResponse> UserLoginGetPaymentByBalanceAsync(this IWebServiceClient operations, GetPaymentByBalanceRequest body = default(GetPaymentByBalanceRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One request per call.
                using (var _result = await operations.UserLoginGetPaymentByBalanceWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetPaymentByBalanceResponse is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// UserLoginGetPaymentByOnline
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetPaymentByOnlineResponse UserLoginGetPaymentByOnline(this IWebServiceClient operations, GetPaymentByOnlineRequest body = default(GetPaymentByOnlineRequest))
            {
                // Blocking read of the online payment setting.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).UserLoginGetPaymentByOnlineAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// UserLoginGetPaymentByOnline
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetPaymentByOnlineResponse> UserLoginGetPaymentByOnlineAsync(this IWebServiceClient operations, GetPaymentByOnlineRequest body = default(GetPaymentByOnlineRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One request per call.
                using (var _result = await operations.UserLoginGetPaymentByOnlineWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetPaymentByOnlineResponse is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetMyCardList
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetMyCardListResponse GetMyCardList(this IWebServiceClient operations, GetMyCardListRequest body = default(GetMyCardListRequest))
            {
                // Blocking read of all saved cards. GetMyValidCardList is a separate operation for
                // the valid ones.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetMyCardListAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetMyCardList
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetMyCardListResponse> GetMyCardListAsync(this IWebServiceClient operations, GetMyCardListRequest body = default(GetMyCardListRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The full card list is fetched each time; nothing is cached.
                using (var _result = await operations.GetMyCardListWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetMyCardListResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// GetMyValidCardList
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static GetMyValidCardListResponse GetMyValidCardList(this IWebServiceClient operations, GetMyValidCardListRequest body = default(GetMyValidCardListRequest))
            {
                // Blocking read of valid cards only, distinct from GetMyCardList.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).GetMyValidCardListAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// GetMyValidCardList
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<GetMyValidCardListResponse> GetMyValidCardListAsync(this IWebServiceClient operations, GetMyValidCardListRequest body = default(GetMyValidCardListRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Which cards count as valid is decided by the service, not by any filtering here.
                using (var _result = await operations.GetMyValidCardListWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // GetMyValidCardListResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// AddCard
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static AddCardResponse AddCard(this IWebServiceClient operations, AddCardRequest body = default(AddCardRequest))
            {
                // Blocking card addition. Card data goes out in AddCardRequest; this method
                // neither inspects nor stores it.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).AddCardAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// AddCard
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<AddCardResponse> AddCardAsync(this IWebServiceClient operations, AddCardRequest body = default(AddCardRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Each await is a separate add request.
                using (var _result = await operations.AddCardWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // AddCardResponse is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// DeleteCard
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DeleteCardResponse DeleteCard(this IWebServiceClient operations, DeleteCardRequest body = default(DeleteCardRequest))
            {
                // Blocking card removal.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).DeleteCardAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// DeleteCard
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DeleteCardResponse> DeleteCardAsync(this IWebServiceClient operations, DeleteCardRequest body = default(DeleteCardRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Repeating the call sends another delete request.
                using (var _result = await operations.DeleteCardWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // DeleteCardResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// SetCardParams
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static SetCardParamsResponse SetCardParams(this IWebServiceClient operations, SetCardParamsRequest body = default(SetCardParamsRequest))
            {
                // Blocking update of card parameters.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).SetCardParamsAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// SetCardParams
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<SetCardParamsResponse> SetCardParamsAsync(this IWebServiceClient operations, SetCardParamsRequest body = default(SetCardParamsRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The parameters are sent as given in SetCardParamsRequest.
                using (var _result = await operations.SetCardParamsWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // SetCardParamsResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// SetCardAsDeposit
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static SetCardAsDepositResponse SetCardAsDeposit(this IWebServiceClient operations, SetCardAsDepositRequest body = default(SetCardAsDepositRequest))
            {
                // Blocking call that marks a card as the deposit card.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).SetCardAsDepositAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// SetCardAsDeposit
            /// </summary>
            /// <remarks>
            /// Autentykacja: Tak (Bearer Token w nagłówku http Authorization).
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<SetCardAsDepositResponse> SetCardAsDepositAsync(this IWebServiceClient operations, SetCardAsDepositRequest body = default(SetCardAsDepositRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One request per call; other cards' flags are not touched by this method.
                using (var _result = await operations.SetCardAsDepositWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // SetCardAsDepositResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// PostUserNoLoginRegister
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static RegisterUserResponse PostUserNoLoginRegister(this IWebServiceClient operations, RegisterUserRequest body = default(RegisterUserRequest))
            {
                // Blocking registration, marked in the remarks as needing no login.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).PostUserNoLoginRegisterAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// PostUserNoLoginRegister
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<RegisterUserResponse> PostUserNoLoginRegisterAsync(this IWebServiceClient operations, RegisterUserRequest body = default(RegisterUserRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Each await sends a new registration request.
                using (var _result = await operations.PostUserNoLoginRegisterWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // RegisterUserResponse is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// PostUserNoLoginRegisterCheckBoxes
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static RegisterCheckBoxesResponse PostUserNoLoginRegisterCheckBoxes(this IWebServiceClient operations, RegisterCheckBoxesRequest body = default(RegisterCheckBoxesRequest))
            {
                // Blocking call for the registration check boxes, also marked as needing no login.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).PostUserNoLoginRegisterCheckBoxesAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// PostUserNoLoginRegisterCheckBoxes
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<RegisterCheckBoxesResponse> PostUserNoLoginRegisterCheckBoxesAsync(this IWebServiceClient operations, RegisterCheckBoxesRequest body = default(RegisterCheckBoxesRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // One request per call.
                using (var _result = await operations.PostUserNoLoginRegisterCheckBoxesWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // RegisterCheckBoxesResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// PostUserNoLoginLoginByEmail
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static LoginResponse PostUserNoLoginLoginByEmail(this IWebServiceClient operations, LoginByEmailRequest body = default(LoginByEmailRequest))
            {
                // Blocking login by email. All five login calls return the same LoginResponse
                // type, so shared handling code works for each.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).PostUserNoLoginLoginByEmailAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// PostUserNoLoginLoginByEmail
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<LoginResponse> PostUserNoLoginLoginByEmailAsync(this IWebServiceClient operations, LoginByEmailRequest body = default(LoginByEmailRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No headers are added here, as is fitting for a call made before a token exists.
                using (var _result = await operations.PostUserNoLoginLoginByEmailWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // Any token in LoginResponse is returned to the caller only; this method does
                    // not attach it to the client.
                    return _result.Body;
                }
            }

            /// <summary>
            /// PostUserNoLoginLoginByPhoneNumber
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static LoginResponse PostUserNoLoginLoginByPhoneNumber(this IWebServiceClient operations, LoginByPhoneNumberRequest body = default(LoginByPhoneNumberRequest))
            {
                // Blocking login by phone number, returning LoginResponse like the other login
                // calls.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).PostUserNoLoginLoginByPhoneNumberAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// PostUserNoLoginLoginByPhoneNumber
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<LoginResponse> PostUserNoLoginLoginByPhoneNumberAsync(this IWebServiceClient operations, LoginByPhoneNumberRequest body = default(LoginByPhoneNumberRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The phone number and credentials travel only in the request body.
                using (var _result = await operations.PostUserNoLoginLoginByPhoneNumberWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // LoginResponse is returned unchanged; storing its token is the caller's job.
                    return _result.Body;
                }
            }

            /// <summary>
            /// PostUserNoLoginLoginByEmailOrPhoneNumber
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static LoginResponse PostUserNoLoginLoginByEmailOrPhoneNumber(this IWebServiceClient operations, LoginByEmailOrPhoneNumberRequest body = default(LoginByEmailOrPhoneNumberRequest))
            {
                // Blocking login accepting either email or phone number; same result type as the
                // dedicated email and phone calls.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).PostUserNoLoginLoginByEmailOrPhoneNumberAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// PostUserNoLoginLoginByEmailOrPhoneNumber
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<LoginResponse> PostUserNoLoginLoginByEmailOrPhoneNumberAsync(this IWebServiceClient operations, LoginByEmailOrPhoneNumberRequest body = default(LoginByEmailOrPhoneNumberRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Which identifier was given is left to the service to work out; this method
                // forwards the request untouched.
                using (var _result = await operations.PostUserNoLoginLoginByEmailOrPhoneNumberWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // LoginResponse is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// PostUserNoLoginLoginByFacebook
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static LoginResponse PostUserNoLoginLoginByFacebook(this IWebServiceClient operations, LoginByFacebookRequest body = default(LoginByFacebookRequest))
            {
                // Blocking login with a Facebook credential, returning the shared LoginResponse.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).PostUserNoLoginLoginByFacebookAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// PostUserNoLoginLoginByFacebook
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<LoginResponse> PostUserNoLoginLoginByFacebookAsync(this IWebServiceClient operations, LoginByFacebookRequest body = default(LoginByFacebookRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The external credential is forwarded in the body without checks here.
                using (var _result = await operations.PostUserNoLoginLoginByFacebookWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // LoginResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// PostUserNoLoginLoginByGoogle
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static LoginResponse PostUserNoLoginLoginByGoogle(this IWebServiceClient operations, LoginByGoogleRequest body = default(LoginByGoogleRequest))
            {
                // Blocking login with a Google credential, returning the shared LoginResponse.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).PostUserNoLoginLoginByGoogleAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// PostUserNoLoginLoginByGoogle
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<LoginResponse> PostUserNoLoginLoginByGoogleAsync(this IWebServiceClient operations, LoginByGoogleRequest body = default(LoginByGoogleRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The external credential is forwarded in the body without checks here.
                using (var _result = await operations.PostUserNoLoginLoginByGoogleWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // LoginResponse is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// PostUserNoLoginRecoverPassword
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static RecoverPasswordResponse PostUserNoLoginRecoverPassword(this IWebServiceClient operations, RecoverPasswordRequest body = default(RecoverPasswordRequest))
            {
                // Blocking start of password recovery; the code it leads to is checked with
                // PostUserNoLoginCheckCodeToRecoverPassword.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).PostUserNoLoginRecoverPasswordAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// PostUserNoLoginRecoverPassword
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<RecoverPasswordResponse> PostUserNoLoginRecoverPasswordAsync(this IWebServiceClient operations, RecoverPasswordRequest body = default(RecoverPasswordRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // Each await sends a new recovery request.
                using (var _result = await operations.PostUserNoLoginRecoverPasswordWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // RecoverPasswordResponse is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// PostUserNoLoginCheckCodeToRecoverPassword
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            public static DefaultResponse PostUserNoLoginCheckCodeToRecoverPassword(this IWebServiceClient operations, CheckCodeToRecoverPasswordRequest body = default(CheckCodeToRecoverPasswordRequest))
            {
                // Blocking check of a recovery code, the step after
                // PostUserNoLoginRecoverPassword.
                return Task.Factory.StartNew(s => ((IWebServiceClient)s).PostUserNoLoginCheckCodeToRecoverPasswordAsync(body), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// PostUserNoLoginCheckCodeToRecoverPassword
            /// </summary>
            /// <remarks>
            /// Autentykacja: Nie.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='body'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<DefaultResponse> PostUserNoLoginCheckCodeToRecoverPasswordAsync(this IWebServiceClient operations, CheckCodeToRecoverPasswordRequest body = default(CheckCodeToRecoverPasswordRequest), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The code is sent as given; this method does not validate its format.
                using (var _result = await operations.PostUserNoLoginCheckCodeToRecoverPasswordWithHttpMessagesAsync(body, null, cancellationToken).ConfigureAwait(false))
                {
                    // DefaultResponse carries the service's verdict on the code.
                    return _result.Body;
                }
            }
    }
}
