/*
 * Presents one rating record to a list view. The constructor wraps the incoming RateDto in a
 * RateItemModel, and every data property reads straight from that model. The rater's icon is
 * fetched asynchronously after construction and announced with OnPropertyChanged when it arrives,
 * so bindings first see no image. TicketCommand refuses to run while IsBusy is set and shows an
 * alert popup when there is no internet access.
 */
using LorraLia.Hi.MobileApp.Models.ListViewItems;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.WebService.Models;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.ListViewItems
{
    public class RateItemViewModel : BaseViewModel
    {
        RateItemModel _model;

        public long RateId { get => _model.RateId; }
        public long? OfferTicketId { get => _model.OfferTicketId; }
        public long? OfferId { get => _model.OfferId; }
        public long RatedUserId { get => _model.RatedUserId; }
        public long RatingUserId { get => _model.RatingUserId; }
        public string RatingUserName { get => _model.RatingUserName; }
        public string OfferTitle { get => _model.OfferTitle; }
        public string Name { get => _model.Name; }
        public DateTimeOffset? RatingUserBirthDate { get => _model.RatingUserBirthDate; }
        public int RatingUserPositiveRate { get => _model.RatingUserPositiveRate; }
        public int RatingUserNegativeRate { get => _model.RatingUserNegativeRate; }

        public bool NegativeRate { get => _model.NegativeRate; }
        public bool PositiveRate { get => _model.PositiveRate; }

        public bool IsDeleted { get => _model.IsDeleted; }

        public string Description { get => _model.Description; }
        public string Answer { get => _model.Answer; }

        public bool RateAsHost { get => _model.RateAsHost; }

        public DateTimeOffset CreateStamp { get => _model.CreateStamp; }

        /// <summary>
        /// Only PositiveRate is consulted, so a record with PositiveRate false shows the unlike
        /// icon whatever NegativeRate holds; the file name string converts implicitly to an
        /// ImageSource.
        /// </summary>
        public ImageSource RateIcon { get => _model.PositiveRate ? "like_icon.png" : "unlike_icon.png"; }

        /// <summary>
        /// The plain auto-setter raises no notification, which is why GetUserImage calls
        /// OnPropertyChanged itself after assigning.
        /// </summary>
        public ImageSource Icon { get; set; }

        public ICommand TicketCommand { get; protected set; }

        public RateItemViewModel(RateDto model)
        {
            _model = new RateItemModel(model);
            // Not awaited (async void), so the constructor returns before the icon is loaded and
            // Icon stays null until then.
            GetUserImage();

            TicketCommand = new Command(async () =>
            {
                try
                {
                    if (IsBusy)
                        return;

                    if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                    {
                        await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new Views.Popups.AlertPopupPage(new Models.Popups.PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")));
                        return;
                    }

                    // The finally block runs on every exit, including both early returns, so
                    // IsBusy is always false once an invocation ends.
                    IsBusy = true;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }

        private async void GetUserImage()
        {
            // Loads the icon of the user who gave the rating (RatingUserId), not the rated user.
            Icon = await App.MainRoot.GetUserIcon(RatingUserId);
            OnPropertyChanged("Icon");
        }
    }
}
