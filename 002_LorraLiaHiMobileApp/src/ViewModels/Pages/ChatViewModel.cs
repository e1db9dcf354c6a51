/*
 * Keeps the chat page's bindable list, ItemsChats, and the total unread count by merging rows from
 * the local ChatRepository with the server's chat list. Loading runs ExecuteLoadItemsCommand, then
 * InitMyChats, which fills the list from local storage, then SynchWithServer, which removes, adds
 * and refreshes rows from HiClient.GetMyChats and writes each one back to the repository. The
 * constructor assigns the instance to App.MainRoot.ChatManager.ChatPage, so the chat manager holds
 * it, and IChatReviver exposes the NewMessage overloads. Mute and Remove call the server first and
 * change local state only after a response without ErrorInfo.
 */
using LorraLia.Hi.MobileApp.HiDataBase.Repositories;
using LorraLia.Hi.MobileApp.HiDataBase.Tables;
using LorraLia.Hi.MobileApp.Interfaces;
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;


namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{

	public class ChatViewModel : BaseViewModel, IChatReviver

	{
		/// <summary>
		/// SynchWithServer replaces this collection with a new sorted instance, so bindings must
		/// follow the ItemsChats property change rather than keep the first instance.
		/// </summary>
		public ObservableCollection<ChatListElement> ItemsChats { get; set; }

		/// <summary>
		/// Created during field initialization, so App.MainRoot.HiDatabaseContext must exist before
		/// this view model is constructed.
		/// </summary>
		ChatRepository _chatRepository = new ChatRepository(App.MainRoot.HiDatabaseContext);
		private INavigation _navigation { get; set; }
		ListView _itemsListView;
		public ICommand LoadItemsCommand { get; private set; }
		public ICommand SendCommand { get; private set; }
		public ICommand LoginCommand { get; private set; }
		public ICommand MuteCommand { get; private set; }
		public string EmailOrPhoneNumber { get; set; }
		private int _totalUnread;
		/// <summary>
		/// Raises a change notification on every set, even when the value is unchanged.
		/// </summary>
		public int TotalUnread
		{
			get { return _totalUnread; }
			set
			{
				_totalUnread = value;
				OnPropertyChanged(nameof(TotalUnread));
			}
		}
		public ChatViewModel(INavigation navigation, ListView itemsListView)
		{
			Title = "Chat";
			_navigation = navigation;
			_itemsListView = itemsListView;
			ItemsChats = new ObservableCollection<ChatListElement>();
			// The task from ExecuteLoadItemsCommand is not awaited, so the command returns at the
			// method's first await.
			LoadItemsCommand = new Command(() => { ExecuteLoadItemsCommand(); });

			App.MainRoot.ChatManager.ChatPage = this;

			MuteCommand = new Command<string>(async (arg) =>
			{

				if (arg == "sdfs")
				{
					return;
				}
			});
			LoginCommand = new Command<string>(async (arg) =>
			{

				if (arg == "sdfs")
				{
					return;
				}
			});
			// Only "AddChat" acts, by pushing the add-user page; "ChatClick" and any other
			// argument do nothing.
			SendCommand = new Command<string>(async (arg) =>
			{

				switch (arg)
				{
					case "AddChat":
						try
						{
							_navigation.PushAsync(new ChatAddUser());
						}
						catch (Exception e)
						{
							await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(e.Message)), true);
						}
						break;
					case "ChatClick":
						break;

				}
			});
		}

		/// <summary>
		/// Toggles mute on the server; item.IsMute flips only after a response without ErrorInfo,
		/// so a failed call leaves the row unchanged and shows the message in an alert popup.
		/// </summary>
		public async void Mute(ChatListElement item)
		{
			try
			{
				bool muteS = !item.IsMute;
				MuteChatResponse r = await App.MainRoot.HiClient.Mute(App.MainRoot.CurrentUser, item.ChatId, muteS);
				if (r.ErrorInfo != null)
				{
					throw new Exception(r.ErrorInfo.ErrorMessage);
				}
				item.IsMute = muteS;
			}
			catch (Exception e)
			{
				await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(e.Message)), true);
			}
		}

		public async void Remove(ChatListElement item)
		{
			try
			{

				// The yes/no answer comes back later as a "PopupResponse" message from
				// PopupViewModel and is handled by the subscription below.
				await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Czy usunąć tę konwersację ?", "Usuń konwersację", "Tak", "Nie")), true);
				MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse", async (sender, popupResponse) =>
				{
					try
					{
						if (popupResponse)
						{
							var r = await App.MainRoot.HiClient.RemoveChat(App.MainRoot.CurrentUser, item.ChatId);
							if (r.ErrorInfo != null)
							{
								throw new Exception(r.ErrorInfo.ErrorMessage);
							}
							if (await App.MainRoot.CheckResponse(r.ErrorInfo, "Usunięto."))
							{
								_chatRepository.RemoveChat(item.ChatId);
								// Matching by ChatId rather than by reference means the row is
								// still removed after a sync has rebuilt the list while the popup
								// was open.
								ChatListElement chatElement = ItemsChats.FirstOrDefault(p => p.ChatId == item.ChatId);
								if (chatElement != null)
								{
									ItemsChats.Remove(chatElement);
								}
								OnPropertyChanged(nameof(ItemsChats));
							}

						}
					}
					catch (Exception ex)
					{
						await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(ex.Message)), true);
					}
					finally
					{
						// Unsubscribing in finally ends the handler after one answer, whether yes,
						// no or a failure, so a later popup can't trigger this removal again.
						MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
						IsBusy = false;
					}
				});
			}
			catch (Exception e)
			{
				await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(e.Message)), true);
			}
		}

		async Task ExecuteLoadItemsCommand()
		{
			// A second load while one runs returns at once.
			if (IsBusy)
				return;

			IsBusy = true;

			try
			{
				// Without internet only an alert appears, neither local nor server data loads, and
				// the finally still clears IsBusy.
				if (Connectivity.NetworkAccess != NetworkAccess.Internet)
				{
					await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
					return;
				}
				await InitMyChats();
			}
			catch (Exception )
			{

			}
			finally
			{
				IsBusy = false;
			}
		}

		public async Task SendMessage(string user, string message, int totalUnread)
		{
		}

		private async void SynchWithServer()
		{
			if (Connectivity.NetworkAccess != NetworkAccess.Internet)
			{
				await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
				return;
			}
			try
			{
				var chats = await App.MainRoot.HiClient.GetMyChats(App.MainRoot.CurrentUser);
				if (!await App.MainRoot.CheckResponse(chats.ErrorInfo))
				{
					IsBusy = false;
					return;
				}

				// A server chat with a null ChatId makes .Value throw, which stops the whole sync
				// in the catch below with an alert.
				List<long> existingChatId = chats.Chats.Select(p => p.ChatId.Value).ToList();
				// Rows the server no longer returns are dropped; for example, local chats 1, 2, 3
				// against server chats 2, 3, 4 remove 1 here, and the loop below adds 4.
				List<ChatListElement> removeChatLis = ItemsChats.Where(p => !existingChatId.Contains(p.ChatId)).ToList();
				if (removeChatLis != null)
				{
					foreach (ChatListElement removeChatL in removeChatLis)
					{
						ItemsChats.Remove(removeChatL);
					}
				}
				foreach (var item in chats.Chats)
				{
					ChatListElement existingChat = ItemsChats.FirstOrDefault(p => p.ChatId == item.ChatId);
					if (existingChat == null)
					{
						existingChat = new ChatListElement();
						existingChat.ChatId = item.ChatId.Value;
						existingChat.UserName = item.UserName;
						existingChat.UserId = item.UserId;
						existingChat.Init();

						ItemsChats.Add(existingChat);
					}

					// IsMute is copied only when the server sends a value; otherwise the local
					// flag stays.
					existingChat.UnreadMessages = item.UnreadMessages.Value;
					existingChat.LastMessageStamp = item.LastMessageStamp;
					existingChat.LastMessage = item.LastChatMessage;
					if (item.IsMute.HasValue)
					{
						existingChat.IsMute = item.IsMute.Value;
					}
					existingChat.LastHeartBeat = item.LastHertBeat;
					existingChat.UserName = item.UserName;
					// Every server chat is written to the repository, so the next InitMyChats
					// starts from this state.
					_chatRepository.UpdateChat(item);
				}

				// For example, unread counts of 2, 0 and 3 give a TotalUnread of 5.
				TotalUnread = ItemsChats.Sum(p => p.UnreadMessages);

				// The new collection is ordered with the newest last message first and then
				// announced, so the view redraws in that order.
				ItemsChats = new ObservableCollection<ChatListElement>(ItemsChats.OrderByDescending(x => x.LastMessageStamp).ToList());
				OnPropertyChanged(nameof(ItemsChats));


			}
			catch (Exception e)
			{
				await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(e.Message)), true);
			}
			finally
			{
				IsBusy = false;
			}
		}

		public async Task InitMyChats()
		{
			_itemsListView.BindingContext = this;

			try
			{
				// Local rows appear before the server answers; only unknown ChatIds are appended,
				// and existing rows are updated in place.
				List<Chat> chats = _chatRepository.GetChats().OrderByDescending(p => p.LastMessageStamp).ToList();
				foreach (Chat item in chats)
				{
					ChatListElement existingChat = ItemsChats.FirstOrDefault(p => p.ChatId == item.Id);
					if (existingChat == null)
					{
						existingChat = new ChatListElement();
						existingChat.ChatId = item.Id;
						existingChat.UserId = item.UserId;
						existingChat.Init();
						ItemsChats.Add(existingChat);
					}
					existingChat.UserName = item.UserName;
					existingChat.LastMessage = item.LastMessage;
					existingChat.UnreadMessages = item.UnreadMessages;
					existingChat.IsMute = item.IsMute;
					existingChat.LastMessageStamp = item.LastMessageStamp;
					existingChat.LastMessage = item.LastMessage;
				}

				TotalUnread = ItemsChats.Sum(p => p.UnreadMessages);
			}
			catch (Exception e)
			{

			}
			// Not awaited, so InitMyChats finishes once the sync reaches its first await, and the
			// server's changes arrive later.
			SynchWithServer();
		}

		public void NewMessage(string sender, string message, int totalUnread)
		{
			// Takes the caller's total as given instead of counting; the sender and message are
			// only logged.
			TotalUnread = totalUnread;
			Console.WriteLine("ChatViewModel " + sender + ", " + message);

		}

		/// <summary>
		/// Counts one new message at a time; a chat not in the list yet comes with the next sync.
		/// The stored chat is updated by the menu button, which gets every message.
		/// </summary>
		public void NewMessage(ChatMessageInfo messageImage)
		{
			// For example, 4 becomes 5 even when the chat isn't listed yet; a listed row also gets
			// its own counter raised.
			TotalUnread = TotalUnread + 1;
			ChatListElement existingChat = ItemsChats.FirstOrDefault(p => p.ChatId == messageImage.ChatId);
			if (existingChat != null)
			{
				existingChat.LastMessage = messageImage.MessageContant;
				existingChat.LastMessageStamp = messageImage.SendStamp;
				existingChat.UnreadMessages++;
			}
			else
				SynchWithServer();
		}
	}
}
