/*
 * Keeps one SignalR connection to the chat hub for the signed-in user and routes its traffic into
 * the app. InitChat stores the user id and token and calls ConnectionChat, which drops any earlier
 * connection, builds a new one with those credentials in the query string, binds three hub events
 * and starts it. Incoming chat messages are forwarded to the registered IChatReviver views and the
 * menu button, after a chat missing from the local database is fetched and stored. Command
 * messages drive popups, navigation and MessagingCenter broadcasts, all on the UI thread. SendHb
 * rebuilds the link when it is down, the Send methods push text, images and commands through it,
 * and CloseChat ends it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LorraLia.Hi.MobileApp.HiDataBase.Repositories;
using LorraLia.Hi.MobileApp.Interfaces;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Services;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.Library.Chat;
using LorraLia.Hi.Library.Common;
using LorraLia.Hi.WebService.Models;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Root
{
    public class ChatManager
    {
        /// <summary>
        /// Replaced on every ConnectionChat call and set to null by CloseChat; SendHb treats null
        /// as "no chat wanted" and does nothing.
        /// </summary>
        private HubConnection _hubConnection;
		/// <summary>
		/// Set by InitChat and sent to the hub in the connection query string together with
		/// _userToken.
		/// </summary>
		private long _userId;
		private string _userToken;
        /// <summary>
        /// Views register here to receive messages; a null receiver is skipped. ChatPage gets only
        /// ReceiveMessage traffic, while ChatIcon and ChatMessage also get the SendedMessage
        /// events.
        /// </summary>
        public IChatReviver ChatPage { get; set; }
		public IChatReviver ChatIcon { get; set; }
		public IChatReviver ChatMessage { get; set; }
		public IChatReviver OfferPage { get; set; }
		private int _nreadMessages { get; set; }
		public int UnreadMessages { get; set;}
		public ChatManager()
        {
        }

		#region Connection
		/// <summary>
		/// Rebuilds the hub connection from scratch: the old one is stopped and disposed, a new one
		/// is built, handlers are bound, and it is started. Without internet access nothing
		/// happens. Errors are written to the console, and the guard flag is cleared in either case
		/// so a later call can try again.
		/// </summary>
		private async void ConnectionChat()
		{
			// A call made while an earlier one is still awaiting returns at once, so repeated
			// SendHb failures do not start several connections in parallel.
			if (isReconect) return;
			isReconect = true;

			try
			{
				if (Connectivity.NetworkAccess == NetworkAccess.Internet)
				{
					if(_hubConnection!=null)
					{
						// Errors from the old connection are ignored so that a broken link cannot
						// stop the new one from being built.
						try
						{
							await _hubConnection.StopAsync();
							await _hubConnection.DisposeAsync();
						}catch ( Exception e)
						{

						}
					}

					var host = "hub.messaging.example";
					var baseUrl = Environment.GetEnvironmentVariable("HI_CHAT_URL") ?? "https://" + host;
					// A trailing slash on the base is trimmed so that joining it with
					// "/ChatTextMessage" gives exactly one slash.
					var url = baseUrl.TrimEnd('/') + $"/ChatTextMessage?userId={_userId}&token={_userToken}";


					// WithAutomaticReconnect lets the client retry after a drop on its own;
					// SendHb's fallback to ConnectionChat covers the cases where it is not
					// connected.
					_hubConnection = new HubConnectionBuilder()
						.WithUrl(url)
						.WithAutomaticReconnect()
						.Build();

					// przesunięcie mozliwosci timeout połączenia
					_hubConnection.HandshakeTimeout = new TimeSpan(0, 15, 0);
					// With a three-minute ServerTimeout, the client treats the link as lost when
					// nothing arrives from the server within that time.
					_hubConnection.ServerTimeout = new TimeSpan(0, 3, 0);

					// Each hub event maps to one private handler, and each handler posts its work
					// to the UI thread before touching views or popups.
					_hubConnection.On<string,string>("ReceiveMessage", (user, message) =>
					{
						ResendMessage(user, message);
					});

					_hubConnection.On<string,string>("SendedMessage", (user, message) =>
					{
						SendedMessage(user, message);
					});
					_hubConnection.On<string>("ReceiveCommand", (message) =>
					{
						ReceiveCommand(message);
					});
					// Started once the handlers are attached, so no early message is lost.
					await _hubConnection.StartAsync();
				}

			}
			catch (Exception ex)
			{
				Console.WriteLine("Error ConnectionChat: " + ex.Message);
			}

			isReconect = false;
		}
		private bool isReconect = false;

		/// <summary>
		/// At logout: the connection is closed, and the heartbeat stops with it.
		/// </summary>
		public async Task CloseChat()
		{
			// The field is cleared before disposal, so a SendHb running meanwhile sees null and
			// does not start a reconnect.
			var connection = _hubConnection;
			_hubConnection = null;
			if (connection != null)
				await connection.DisposeAsync();
		}

		#endregion

		#region MessageReceive

		/// <summary>
		/// The credentials must be stored before ConnectionChat reads them. ConnectionChat is not
		/// awaited, so this returns before the connection is up.
		/// </summary>
		public void InitChat(long userId,string userToken)
		{
			_userId = userId;
			_userToken = userToken;
			try
			{
				ConnectionChat();
			}
			catch
			{

			}
		}

		/// <summary>
		/// Parses the payload as a CommandMessage and branches on its Command string; unknown
		/// commands are ignored and any exception is swallowed.
		/// </summary>
		private async void ReceiveCommand(string message)
		{
			Device.BeginInvokeOnMainThread(() => {
				try
				{
					if (message != null)
					{
						var commandMessage = JsonConvert.DeserializeObject<CommandMessage>(message);

						if (commandMessage.Command == "TransferTicket")
						{
							var offerId = 0L;
							var ticketId = 0L;

							// CommandParam is read as "ticketId-offerId", for example "15-7" gives
							// ticketId 15 and offerId 7. With a different shape or non-numeric
							// parts the ids stay 0, and the popup is still shown.
							if (commandMessage.CommandParam.Split('-').Count() == 2)
							{
								long.TryParse(commandMessage.CommandParam.Split('-')[0], out ticketId);
								long.TryParse(commandMessage.CommandParam.Split('-')[1], out offerId);
							}

							// Most popups here are shown only when no popup is open; otherwise the
							// command is dropped.
							if (PopupNavigation.Instance.PopupStack.Count == 0)
							{
								PopupNavigation.Instance.PushAsync(new ConfirmTransferTicketPopupPage(App.MainRoot.CurrentUser.UserId, offerId, ticketId), true);
							}

						}
						else if (commandMessage.Command == "ConfirmTransferTicket")
						{
							if (PopupNavigation.Instance.PopupStack.Count == 0)
							{
								if (commandMessage.CommandParam == "true")
								{
									PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Udało Ci się poprawnie odebrać bilet!", "Nowy bilet", true)), true);
								}
								else
								{
									PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Przekazanie biletu zostało odrzucone przez właściciela.", "", false)), true);
								}
							}
						}
						else if (commandMessage.Command == "UseTicket")
						{
							long useTicketTicketId = 0;
							long offerOwnerUserId = 0;

							// "UseTicket" expects "ticketId-ownerUserId", for example "15-3"; any
							// other shape leaves the lambda without showing anything.
							if (commandMessage.CommandParam.Split('-').Count() == 2)
							{
								long.TryParse(commandMessage.CommandParam.Split('-')[0], out useTicketTicketId);
								long.TryParse(commandMessage.CommandParam.Split('-')[1], out offerOwnerUserId);
							}
							else
							{
								return;
							}

							if (PopupNavigation.Instance.PopupStack.Count == 0)
							{
								PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Czy potwierdzasz wykorzystanie biletu?", "Użycie biletu", "TAK", "NIE", null)), true);

								// The yes/no answer comes back through MessagingCenter. Yes calls
								// UseTicket on the server and reports "true" to the offer owner on
								// success or "null" when the response check fails; no reports
								// "false". The handler unsubscribes in finally, so it reacts to
								// one answer only.
								MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse", async (sender, popupResponse) => {

									try
									{
										if (popupResponse)
										{
											var response = await App.MainRoot.HiClient.UseTicket(App.MainRoot.CurrentUser, useTicketTicketId, App.MainRoot.DeviceStruct);

											if (await App.MainRoot.CheckResponse(response.ErrorInfo))
											{
												App.MainRoot.ChatManager.SendCommandMessage(offerOwnerUserId, "TicketUsed", "true");
												await App.GetMainPage().NavigateFromMenu((int)Models.ListViewItems.MenuPageType.MyTickets);
											}
											else
											{
												App.MainRoot.ChatManager.SendCommandMessage(offerOwnerUserId, "TicketUsed", "null");
											}
										}
										else
										{
											App.MainRoot.ChatManager.SendCommandMessage(offerOwnerUserId, "TicketUsed", "false");
										}
									}
									catch (Exception e)
									{
										await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(e.Message, "", null)), true);
									}
									finally
									{
										MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
									}
								});

							}

						}
						else if (commandMessage.Command == "TicketUsed")
						{
							// Matches the three values sent by the UseTicket handler: "true",
							// "false", and anything else, including "null", shows the problem
							// alert.
							if (commandMessage.CommandParam == "true")
							{
								PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Bilet skasowany", "Potwierdzenie", true)), true);
							}
							else if (commandMessage.CommandParam == "false")
							{
								PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Użytkownik odrzucił skasowanie biletu.", "Odrzucenie", false)), true);
							}
							else
							{
								PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Wystąpił problem przy potwierdzeniu kasowania biletu. Spróbuj ponownie a jezeli problem będzie się powtarzał, skontaktuj sie z infolinią", "", false)), true);
							}
						}
						else if (commandMessage.Command == "TicketIsAccepted")
						{
							// CommandParam is used both as text in the alert and as the argument
							// of the AcceptOffer broadcast.
							PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Twój bilet na " + commandMessage.CommandParam + " został zaakceptowany :)", "", true)), true);
							Xamarin.Forms.MessagingCenter.Send(this, "RefreshMyTicketList");
							Xamarin.Forms.MessagingCenter.Send(this, "AcceptOffer", commandMessage.CommandParam);
						}
						else if (commandMessage.Command == "TicketIsNotAccepted")
						{
							PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(commandMessage.CommandParam, "", false)), true);
							Xamarin.Forms.MessagingCenter.Send(this, "RefreshMyTicketList");
							Xamarin.Forms.MessagingCenter.Send(this, "RejectOffer", commandMessage.CommandParam);
						}
						else if (commandMessage.Command == "PaymentProblem")
						{
							PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(commandMessage.CommandParam, "", false)), true);
							Xamarin.Forms.MessagingCenter.Send(this, "RefreshMyTicketList");
						}
						else if (commandMessage.Command == "PaymentLink")
						{
							PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Zostaniesz przekierowany na stronę płatności w celu opłacenia biletu który kupiłeś", "Opłacenie biletu", "OK", "ANULUJ PŁATNOŚĆ", null)), true);
							// Any earlier PopupResponse handler is removed first, so only the
							// payment handler reacts to this popup's answer.
							MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
							MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse", async (sender, popupResponse) => {

								try
								{
									if (popupResponse)
									{
										// An invalid link makes the Uri constructor throw, and the
										// catch shows the exception text; only http and https
										// links are opened, and other schemes are ignored.
										var paymentUri = new Uri(commandMessage.CommandParam);
										if (paymentUri.Scheme == Uri.UriSchemeHttps || paymentUri.Scheme == Uri.UriSchemeHttp)
										{
											Xamarin.Essentials.Launcher.OpenAsync(paymentUri);
										}

									}
	
								}
								catch (Exception e)
								{
									await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(e.Message, "", null)), true);
								}
								finally
								{
									MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
								}
							});
							Xamarin.Forms.MessagingCenter.Send(this, "RefreshMyTicketList");
						}
						else if (commandMessage.Command == "Recommendation")
						{
							if (PopupNavigation.Instance.PopupStack.Count == 0)
							{
								PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Właśnie ktoś dodał dodał Ciebie jako osobę polecającą aplikację! Dziękujemy za tworzenie społeczności Hi :)", "Dziękujemy za polecenie aplikacji!", null)), true);
							}
						}
						else if (commandMessage.Command == "NewNotification")
						{
							App.MainRoot.MenuButtonViewModel.NewNotification();
						}
						else if (commandMessage.Command == "Info")
						{
							// For "Info", CommandParam itself holds a serialized CommandMessage,
							// handled one level down by ReceiveCommandInfo.
							ReceiveCommandInfo(commandMessage.CommandParam);
						}
					}
				}
				catch (Exception)
				{

				}
			});
		}

		/// <summary>
		/// Runs inside ReceiveCommand's UI-thread callback, so it can push popups directly; unknown
		/// inner commands and parse errors are ignored.
		/// </summary>
		private void ReceiveCommandInfo(string message)
		{
			try
			{
				var commandMessage = JsonConvert.DeserializeObject<CommandMessage>(message);

				if (commandMessage.Command == "RefreshCardList")
				{
					PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Twoja karta została aktywowana", "", null)), true);
					Xamarin.Forms.MessagingCenter.Send(this, "RefreshCardList");
				}
				else if (commandMessage.Command == "AcceptPaymentForTickets")
				{
					PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Zaksięgowano płatność za Twoje bilety", "Info", null)), true);
				}
				else if (commandMessage.Command == "GetProvisionForRecommendation")
				{
					// For this command the inner CommandParam is again JSON, parsed into the type
					// whose value and Title fields fill the alert text.
					var message2 = JsonConvert.DeserializeObject<LorraLia.Hi.Library.Common.ChatInfo.GetProvisionForRecommendation>(commandMessage.CommandParam);
					PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(string.Format("Uzyskałeś prowizję {0}.Z tytułu: {1}", message2.value, message2.Title), "Info", null)), true);
				}

			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// messageType uses the same tags the Send methods pass ("Text", "Image"). Text goes to
		/// ChatIcon and ChatMessage, Image only to ChatMessage, and other types are ignored.
		/// </summary>
		private async void SendedMessage(string messageType, string message)
		{
			Device.BeginInvokeOnMainThread(() => {
				try
				{
					if (message != null)
					{
						if (messageType == "Text")
						{
							var message2 = JsonConvert.DeserializeObject<ChatMessageInfo>(message);

							if (ChatIcon != null)
								ChatIcon.NewMessage(message2);
							if (ChatMessage != null)
								ChatMessage.NewMessage(message2);
						}
						else if (messageType == "Image")
						{
							var message2 = JsonConvert.DeserializeObject<ChatMessageInfo>(message);
							if (ChatMessage != null)
								ChatMessage.NewMessage(message2);
						}
					}
				}
				catch (Exception)
				{
				}
			});
		}


		private async void ResendMessage(string user,string message)
		{
			// The repository is created before switching to the UI thread and is used inside the
			// callback.
			ChatRepository chatRepository = new ChatRepository(App.MainRoot.HiDatabaseContext);

			Device.BeginInvokeOnMainThread(async () => {
				try
				{
					if (message != null)
					{
						var message2 = JsonConvert.DeserializeObject<ChatMessageInfo>(message);
						// The first message of a chat begun by the other user: its row, with the user, is stored first.
						if (chatRepository.GetById(message2.ChatId.Value) == null)
						{
							var chat = (await App.MainRoot.HiClient.GetMyChats(App.MainRoot.CurrentUser)).Chats?.FirstOrDefault(c => c.ChatId == message2.ChatId);
							if (chat != null)
								chatRepository.UpdateChat(chat);
						}

						// Only messages from the other user raise a local notification, and only
						// while the app is in the background.
						if(!message2.SendByMe.Value)
						{
							// A chat row that is missing, or whose IsMute is null, counts as not
							// muted.
							if(chatRepository.GetById(message2.ChatId.Value)?.IsMute != true && App.MainRoot.IsBackground)
							{
								DependencyService.Get<ILocalNotificationService>().LocalNotification("Hi - new message", message2.MessageContant, (int)message2.Id.Value, DateTime.Now);
							}
						}

						if (ChatPage != null)
							ChatPage.NewMessage(message2);

						if (ChatIcon != null)
							ChatIcon.NewMessage(message2);
						if (ChatMessage != null)
							ChatMessage.NewMessage(message2);

						if (App.MainRoot.MenuButtonViewModel != null)
							App.MainRoot.MenuButtonViewModel.NewMessage(message2);
					}
				}
				catch (Exception)
				{
				}
			});
		}

		#endregion

		#region MessageSend
		/// <summary>
		/// Sends a timestamped heartbeat while connected. A connection that exists but is not
		/// connected is turned into an exception, so the catch rebuilds it through ConnectionChat,
		/// as it does for a failed invoke. A null connection, before InitChat or after CloseChat,
		/// sends nothing.
		/// </summary>
		public async void SendHb()
        {
			try
			{
				if (_hubConnection != null)
				{
					if (_hubConnection.State == HubConnectionState.Connected)
					{
						var messagePayload = JsonConvert.SerializeObject(new HbMessage()
						{
							Stamp = DateTime.Now
						});

						await _hubConnection.InvokeAsync("HbMessage", "ChatHbType", messagePayload);
					}
					else
					{
						throw new Exception("Hub is not connected");
					}
				}
			}
			catch (Exception e)
			{
				ConnectionChat();
			}
		}

		/// <summary>
		/// Serializes the recipient and text and invokes the hub's "SendMessage" with the "Text"
		/// tag; this needs a connection, so it must follow InitChat.
		/// </summary>
		public async Task SendTextMessage(long toUserId,string message)
		{
			var messagePayload = JsonConvert.SerializeObject(new MessageText()
			{
				ToUserId=toUserId,Message=message
			});

			await _hubConnection.InvokeAsync("SendMessage", "Text", messagePayload);
		}

		/// <summary>
		/// Same route as SendTextMessage, with the "Image" tag and the picture as base64 plus its
		/// file extension.
		/// </summary>
		public async Task SendImageMessage(long toUserId,string imageBase64,string extension)
		{
			var messagePayload= JsonConvert.SerializeObject(new MessageImage()
			{
				ToUserId = toUserId,
				ImageBase64 = imageBase64,
				Extension = extension
			});

			await _hubConnection.InvokeAsync("SendMessage", "Image", messagePayload);
		}


		/// <summary>
		/// Sends a CommandMessage, the same shape ReceiveCommand parses, so the UseTicket handler
		/// can send a "TicketUsed" reply that the other user's app reads in its TicketUsed branch.
		/// </summary>
		public async Task SendCommandMessage(long toUserId, string command,string commandParam = null)
		{
			var messagePayload = JsonConvert.SerializeObject(new CommandMessage()
			{
				ToUserId = toUserId,
				Command = command,
				CommandParam = commandParam
			});

			await _hubConnection.InvokeAsync("SendCommand", "CommandMessage", messagePayload);
		}
		#endregion

	}
}
