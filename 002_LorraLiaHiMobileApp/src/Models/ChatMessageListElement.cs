/*
 * Chat message row model for a chat list. It keeps a message's identity, type, sender side and
 * content, and derives layout values (alignment, margin, colours, corner shape) from whether the
 * current user sent it. It exposes commands to open an image, toggle details and delete the
 * message. Media loads lazily: after MessageTypeId and MessageContant are set, InitPhoto or
 * InitVideo starts an asynchronous load that later replaces MessageImage or MessageVideo and
 * raises change notifications. Deletion goes through a confirmation popup whose answer arrives
 * through MessagingCenter, then removes the message on the server and in the local database before
 * hiding the row.
 */
using LorraLia.Hi.MobileApp.ViewModels;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Models
{
    public class ChatMessageListElement : BaseViewModel
    {
        public long ChatId { get; set; }

        public int MessageTypeId { get; set; }

        public bool SendByMe { get; set; }

        public long ChatMessageId { get; set; }

        public DateTimeOffset? SendStamp { get; set; }

        /// <summary>
        /// Returns the delay text that DateTimeTranslate.GetDelayString builds from SendStamp, or
        /// an empty string when no stamp is set, so bindings never receive null.
        /// </summary>
        public string SendStampStr
        {
            get
            {

                if (SendStamp.HasValue)
                    return Library.Common.DateTimeTranslate.GetDelayString(SendStamp.Value);

                return "";
            }
        }

        public bool IsRecived { get; set; }

        public string MessageContant { get; set; }


        /// <summary>
        /// Starts as the "loading.gif" placeholder, because the string converts implicitly to a
        /// file image source; IsAnimation compares against this exact file name, and LoadImage
        /// swaps it for the fetched image.
        /// </summary>
        public ImageSource MessageImage { get; set; } = "loading.gif";

        public bool ToRightSite { get; set; }

        public string MessageVideo { get; set; }

        public ICommand ImageClick { get; private set; }

        public ICommand ClickOn
        {
            get; private set;
        }

        public ICommand DeleteClick { get; private set; }


        /// <summary>
        /// Auto-property without notification, so ClickOn and DeleteClick raise its change event by
        /// hand after toggling it.
        /// </summary>
        public bool ShowDetails { get; set; }

        /// <summary>
        /// Also a plain auto-property; the delete handler sets it false and raises "IsVisable"
        /// itself to hide the row.
        /// </summary>
        public bool IsVisable { get; set; } = true;

        public View View { get; set; }

        /// <summary>
        /// Deklarowanie zmiennych
        /// </summary>
        /// <param name="navigation">Okraslenie działania przycisków</param>
        public ChatMessageListElement(INavigation navigation)
        {
            Navigation = navigation;

            // Ignores the command argument. It resolves a file path for this message id under
            // "chat" through the platform IInternalStorage service and pushes ShowImage with it,
            // using the Navigation assigned in the constructor.
            ImageClick = new Command<string>(async arg =>
            {
                var messageId = ChatMessageId.ToString();
                var path = DependencyService.Get<Interfaces.IInternalStorage>().PathFileByte(messageId, "chat");
                await Navigation.PushAsync(new Views.Pages.ShowImage(path));
            });

            ClickOn = new Command<string>((arg) => {
                ShowDetails = !ShowDetails;
                OnPropertyChanged("ShowDetails");
            });

            // Pushes a yes/no popup, then subscribes to the "PopupResponse" message from
            // PopupViewModel, keyed on this instance, to receive the answer.
            DeleteClick = new Command<string>(async arg =>
            {
                try
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new Models.Popups.PopupModel("Czy usunąć tę wiadomość ?", "Usuń wiadomość", "Tak", "Nie")));

                    MessagingCenter.Subscribe<ViewModels.Popups.PopupViewModel, bool>(this, "PopupResponse", async (sender, popupResponse) =>
                    {
                        try
                        {
                            // A false answer does nothing except fall through to the finally
                            // block.
                            if (popupResponse)
                            {
                                // The server removal comes first; local deletion and hiding follow
                                // only if CheckResponse accepts the error info, which also shows
                                // the success text.
                                var removeMessageResponse = await App.MainRoot.HiClient.RemoveMyMessage(App.MainRoot.CurrentUser, ChatMessageId);

                                if (await App.MainRoot.CheckResponse(removeMessageResponse.ErrorInfo, "Wiadomość usunięta."))
                                {
                                    var _chatMessageRepository = new HiDataBase.Repositories.ChatMessageRepository(App.MainRoot.HiDatabaseContext);

                                    _chatMessageRepository.RemoveMyMessage(ChatMessageId);

                                    IsVisable = false;

                                    OnPropertyChanged("IsVisable");

                                    // Broadcasts on "RemoveStack" with this element as sender and
                                    // the fixed long argument shown.
                                    MessagingCenter.Send(this, "RemoveStack", (long)34);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new Models.Popups.PopupModel(ex.Message, "")));
                        }
                        finally
                        {
                            // Unsubscribing in finally means each popup answer is handled once,
                            // whether removal succeeded, was declined or threw, so a later popup
                            // answer does not re-run this deletion.
                            MessagingCenter.Unsubscribe<ViewModels.Popups.PopupViewModel, bool>(this, "PopupResponse");
                            IsBusy = false;
                        }
                    });
                }
                catch (Exception)
                {
                }

                // Runs right after the subscription is registered, before the user answers, so the
                // details toggle changes immediately.
                ShowDetails = !ShowDetails;
                OnPropertyChanged("ShowDetails");
            });
        }

        /// <summary>
        /// Sprawdzenie czy zdjęcie wczytuje sie poprzez GIF
        /// </summary>
        public bool IsAnimation
        {
            get
            {
                // True only while MessageImage is still the placeholder file
                // "loading.gif".
                return (MessageImage as FileImageSource)?.File == "loading.gif";

            }
        }

        /// <summary>
        /// Typ wiadomości jako wartość zmiennej
        /// </summary>
        public bool IsText
        {
            get
            {
                // Type 1 is text; type 2 covers both images and videos, which IsImage and IsVideo
                // tell apart.
                return MessageTypeId == 1;
            }
        }

        /// <summary>
        /// Sprawdzenie czy zamieszczone jest zdjęcie
        /// </summary>
        public bool IsImage
        {
            get
            {
                // Guard needed because EndsWith on null content would throw.
                if (string.IsNullOrEmpty(MessageContant))
                    return false;

                // Type 2 content not ending in ".mp4" is an image. The check is case-sensitive, so
                // "clip.MP4" counts as an image and "clip.mp4" as a video.
                return (MessageTypeId == 2 && MessageContant.EndsWith(".mp4") == false);
            }
        }

        /// <summary>
        /// Sprawdzenie czy zamieszczony jest Movie
        /// </summary>
        public bool IsVideo
        {
            get
            {
                if (string.IsNullOrEmpty(MessageContant))
                    return false;

                return (MessageTypeId == 2 && MessageContant.EndsWith(".mp4"));
            }
        }

        /// <summary>
        /// Określenie czy wiadomość ma być wyświetlana po lewej lub prawej stronie
        /// </summary>
        public FlowDirection FlowDirection
        {
            get
            {
                // Own messages lay out left to right and received ones right to left, mirroring
                // the bubble contents.
                return SendByMe ? FlowDirection.LeftToRight : FlowDirection.RightToLeft;
            }
        }

        /// <summary>
        /// Objektosc painele zawierajacego wiadomosc
        /// </summary>
        public Thickness Margin
        {
            get
            {
                // Thickness(left, top, right, bottom): own messages get a 50 left indent, pushing
                // the bubble right; received ones get 50 on the right.
                return SendByMe ? new Thickness(50, 5, 5, 5) : new Thickness(5, 5, 50, 5);
            }
        }

        /// <summary>
        /// Nadanie koloru dla rozmówcy
        /// </summary>
        public Color BackColor
        {
            get
            {
                // Images and videos get no bubble colour; text uses one colour for own messages
                // and another for received ones.
                return IsImage || IsVideo ? Color.Transparent : SendByMe ? Color.FromRgb(234, 148, 148) : Color.FromRgb(239, 239, 239);
            }
        }

        /// <summary>
        /// Nadanie koloru czcionki dla rozmówcy
        /// </summary>
        public Color TextColor
        {
            get
            {
                return SendByMe ? Color.White : Color.Black;
            }
        }

        /// <summary>
        /// Określenie na której strone jest chat
        /// </summary>
        public LayoutOptions HorizontalOption
        {
            get
            {
                return SendByMe ? LayoutOptions.End : LayoutOptions.Start;
            }
        }

        /// <summary>
        /// Określenie strony ramki wiadomosccci 
        /// </summary>
        public CornerRadius CornerRadius
        {
            get
            {
                // CornerRadius(topLeft, topRight, bottomLeft, bottomRight): own messages get a
                // square bottom-right corner, received ones a square bottom-left corner.
                return SendByMe ? new CornerRadius(10, 10, 10, 0) : new CornerRadius(10, 10, 0, 10);
            }
        }

        /// <summary>
        /// Starts loading only for type-2 content ending in ".mp4"; LoadVideo returns at its first
        /// await, so the value arrives later.
        /// </summary>
        public void InitVideo()
        {
            try
            {
                if (MessageTypeId == 2 && IsVideo)
                {
                    LoadVideo();
                }
            }
            catch (Exception)
            {
                MessageImage = "account_icon.png";
            }
        }

        /// <summary>
        /// Starts LoadImage only when IsImage holds; MessageImage stays the placeholder until the
        /// load completes.
        /// </summary>
        public void InitPhoto()
        {
            try
            {
                if (MessageTypeId == 2 && IsImage)
                {
                    LoadImage();
                }
            }
            catch (Exception)
            {
                MessageImage = "account_icon.png";
            }
        }

        #region Methdos

        /// <summary>
        /// async void, so callers cannot await it; failures are swallowed and leave MessageVideo
        /// unchanged.
        /// </summary>
        public async void LoadVideo()
        {
            try
            {
                MessageVideo = await App.MainRoot.GetChatMessageVideo(ChatMessageId);
                OnPropertyChanged("MessageVideo");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Also raises IsAnimation, because that value is computed from MessageImage. After a load
        /// it turns false unless the returned source is the same placeholder file; on failure the
        /// placeholder stays and IsAnimation remains true.
        /// </summary>
        public async void LoadImage()
        {
            try
            {
                MessageImage = await App.MainRoot.GetChatMessageImage(ChatMessageId);
                OnPropertyChanged("MessageImage");
                OnPropertyChanged("IsAnimation");
            }
            catch
            {

            }
        }
        #endregion
    }
}
