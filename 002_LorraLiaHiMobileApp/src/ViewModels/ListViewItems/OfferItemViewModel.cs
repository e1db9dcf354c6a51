/*
 * Wraps one offer for list display. It derives colours, finished and waiting flags, the sold
 * fraction and a distance to the device from the offer model, and supplies commands to edit,
 * manage, preview, open the owner's profile and delete. Every constructor wires the commands and
 * starts the fire-and-forget distance lookup; the DTO constructor also loads the owner's icon.
 * Deletion runs through a confirmation popup whose answer comes back over MessagingCenter, and a
 * successful delete broadcasts "RefreshWIPOffer".
 */
using LorraLia.Hi.MobileApp.LanguageResources;
using LorraLia.Hi.MobileApp.Models.ListViewItems;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.ListViewItems
{
    public class OfferItemViewModel : BaseViewModel
    {
        public OfferItemModel Offer { get; set; }
        public string Hashtags { get; set; }
        /// <summary>
        /// A null IsPublic counts as public, so this returns false.
        /// </summary>
        public bool IsNotPublic
        {
            get
            {
                if (Offer.Item.IsPublic != null)
                {
                    return !Offer.Item.IsPublic.Value;
                }
                return false;
            }
        }
        /// <summary>
        /// Finished offers switch to gray tones. IsFinished is recomputed on every read, but
        /// nothing here raises change notifications for it or for these colours.
        /// </summary>
        public Color MainColor => IsFinished == false ? GetColorFromResources("BlackColor") : GetColorFromResources("GrayColor");
        public Color SecondaryColor => IsFinished == false ? GetColorFromResources("PinkColor") : GetColorFromResources("DarkGrayColor");
        public bool IsFinished => Offer.Item.StampTo < DateTime.Now;
        /// <summary>
        /// True for an offer that has not ended and has at least one request waiting for
        /// acceptance.
        /// </summary>
        public bool IsNotFinishedAndWaitingToAccept => (Offer.Item.StampTo >= DateTime.Now) && (Offer.Item.WaitingToAccept > 0);
        public bool IsNotFinished => IsFinished == false;
        public ImageSource Icon => Offer.Icon;
        public ICommand EditCommand { private set; get; }
        public ICommand ManageCommand { private set; get; }
        public ICommand UserProfileCommand { private set; get; }
        public ICommand PreviewCommand { private set; get; }
        public ICommand DeleteCommand { private set; get; }

        private string _range;
        public string Range
        {
            get { return _range; }
            set { SetProperty(ref _range, value); }
        }

        private string _rangeUnit;
        public string RangeUnit
        {
            get { return _rangeUnit; }
            set { SetProperty(ref _rangeUnit, value); }
        }

        /// <summary>
        /// A separator is needed only when both the city and some range text will be shown.
        /// CalculateRange raises this property once the range is known.
        /// </summary>
        public bool CommaIsVisible => !string.IsNullOrWhiteSpace(Offer.Item.City) && (!string.IsNullOrWhiteSpace(Range) || !string.IsNullOrWhiteSpace(RangeUnit));

        /// <summary>
        /// The fraction of tickets sold, e.g. 3 sold of 12 gives 0.25. Missing data gives 0.
        /// Because the division is in double, MaxTickets 0 yields Infinity, or NaN when nothing is
        /// sold, instead of throwing.
        /// </summary>
        public double SoldPercent
        {
            get
            {
                if (Offer != null)
                {
                    if (Offer.Item != null)
                    {
                        if (Offer.Item.SoldTickets.HasValue)
                        {
                            if (Offer.Item.MaxTickets.HasValue)
                            {
                                return (double)Offer.Item.SoldTickets.Value / (double)Offer.Item.MaxTickets.Value;
                            }
                        }
                    }
                }

                return 0;
            }
        }

        public OfferItemViewModel(OfferItemModel item, INavigation navigation)
        {
            Offer = item;
            Navigation = navigation;

            SetupCommands();
            CalculateRange();
        }

        /// <summary>
        /// Only this constructor starts the owner icon load, since a DTO arrives without an Icon.
        /// </summary>
        public OfferItemViewModel(OfferListItemDto item, INavigation navigation)
        {
            Offer = new OfferItemModel();
            Offer.Item = item;
            Navigation = navigation;

            SetPicture();
            SetupCommands();
            CalculateRange();
        }

        public OfferItemViewModel(INavigation navigation)
        {
            Offer = new OfferItemModel();
            Navigation = navigation;

            SetupCommands();
            CalculateRange();
        }

        private void SetupCommands()
        {
            EditCommand = new Command(() =>
            {
                Navigation.PushAsync(new OfferEditPage((long)Offer.Item.Id, Offer.Item.Name));
            });

            ManageCommand = new Command(() =>
            {
                Navigation.PushAsync(new ManageOfferPage(this));
            });

            PreviewCommand = new Command(() =>
            {
                Navigation.PushAsync(new OfferPage((long)Offer.Item.Id, Offer.Item.UserId));
            });

            UserProfileCommand = new Command(() =>
            {
                Navigation.PushAsync(new UserProfilePage((long)Offer.Item.UserId));
            });

            // Shows a yes/no popup, then listens for the "PopupResponse" message that
            // PopupViewModel sends with the user's answer.
            DeleteCommand = new Command(async () =>
            {
                try
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel($"Czy na pewno chcesz usunąć ofertę {Offer.Item.Name}", "Usuwanie oferty", "Tak", "Nie")));

                    // The handler removes itself in finally, so one popup answer triggers at most
                    // one delete attempt.
                    MessagingCenter.Subscribe<PopupViewModel, bool>(this, "PopupResponse", async (sender, popupResponse) =>
                    {
                        try
                        {
                            if (popupResponse)
                            {
                                DefaultResponse response = await App.MainRoot.HiClient.DeleteMyOffer(App.MainRoot.CurrentUser, (long)Offer.Item.Id, App.MainRoot.DeviceStruct);
                                if (await App.MainRoot.CheckResponse(response.ErrorInfo, "Usunięto ofertę"))
                                {
                                    // Lists that subscribe to "RefreshWIPOffer" reload after a
                                    // successful delete.
                                    MessagingCenter.Send<OfferItemViewModel>(this, "RefreshWIPOffer");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(ex.Message)));
                        }
                        finally
                        {
                            MessagingCenter.Unsubscribe<PopupViewModel, bool>(this, "PopupResponse");
                            IsBusy = false;
                        }
                    });
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// async void: the caller does not wait, and the Icon change is raised only after the fetch
        /// finishes.
        /// </summary>
        private async void SetPicture()
        {
            Offer.Icon = await App.MainRoot.GetUserIcon((long)Offer.Item.UserId);

            OnPropertyChanged(nameof(Icon));
        }

        /// <summary>
        /// async void: Range and RangeUnit stay null until the device location arrives. Any
        /// failure, such as a missing permission or an unavailable location, is swallowed, and the
        /// range stays blank.
        /// </summary>
        private async void CalculateRange()
        {
            try
            {
                Location location = await Geolocation.GetLocationAsync();

                if (location != null)
                {
                    // The casts throw if Lat or Lon is null; the catch below then leaves the range
                    // blank.
                    double distance = location.CalculateDistance((double)Offer.Item.Lat, (double)Offer.Item.Lon, DistanceUnits.Kilometers);

                    // Above 1 km the distance is shown in km with one decimal, e.g. 2.345 gives
                    // "2.3" km. Otherwise it is shown in whole metres, e.g. 0.42 gives "420" m.
                    // Exactly 1 km goes to the metre branch. Both formats follow the current
                    // culture's separators.
                    if (distance > 1)
                    {
                        Range = distance.ToString("N1");
                        RangeUnit = "km";
                    }
                    else
                    {
                        Range = (distance * 1000).ToString("N0");
                        RangeUnit = "m";
                    }

                    OnPropertyChanged(nameof(CommaIsVisible));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
