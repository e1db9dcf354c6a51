/*
 * Read-only view model for one offer card, built from an OfferBasicDto. The constructor copies the
 * name, the rates and a days-ago label into fields and raises change notifications for them. It
 * can also start loading the owner's profile icon in the background. It creates commands that push
 * the owner's profile page or the offer page onto the supplied navigation. The parameterless
 * constructor leaves the card uninitiated.
 */
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.WebService.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Controls
{
    public class BaseOfferViewModel : BaseViewModel
    {
        public long offerId;

        private ImageSource _userProfileImage;
        private bool _isInitiated;
        private bool _isImage;
        private string _userName;
        private int _positiveRate;
        private int _negativeRate;
        private string _when;

        public ImageSource UserProfileImage { get { return _userProfileImage; } }

        public bool IsInitiated { get { return _isInitiated; } }

        public bool IsImage { get { return _isImage; } }

        public string UserName { get { return _userName; } }

        public int PositiveRates { get { return _positiveRate; } }

        public int NegativeRates { get { return _negativeRate; } }

        public string When { get { return _when; } }

        public ICommand UserProfileCommand { get; private set; }
        public ICommand OfferCommand { get; private set; }

        /// <summary>
        /// Id and Date are read with .Value, so a dto missing either one throws here. OfferOwnerId
        /// is read here only when image is true, and otherwise only when a command runs. Missing
        /// rates become 0.
        /// </summary>
        public BaseOfferViewModel(OfferBasicDto dto, bool image, INavigation navigation )
        {
            Navigation = navigation;
            offerId = dto.Id.Value;
            // GetImage is async void and returns at its first await, so the icon arrives later
            // through its own UserProfileImage notification.
            if (image) GetImage(dto.OfferOwnerId.Value);
            _isImage = image;
            _userName = dto.Name;
            _positiveRate = dto.PositiveRate.GetValueOrDefault();
            _negativeRate = dto.NegativeRate.GetValueOrDefault();
            _when = Tools.GetDaysAgo(dto.Date.Value);
            _isInitiated = true;
            OnPropertyChanged(nameof(IsImage));
            OnPropertyChanged(nameof(UserName));
            OnPropertyChanged(nameof(PositiveRates));
            OnPropertyChanged(nameof(NegativeRates));
            OnPropertyChanged(nameof(When));
            OnPropertyChanged(nameof(_isInitiated));

            UserProfileCommand = new Command(async () =>
            {
                await Navigation.PushAsync(new UserProfilePage(dto.OfferOwnerId.Value));
            });

            OfferCommand = new Command(async () =>
            {
                await Navigation.PushAsync(new OfferPage(dto.Id.Value, dto.OfferOwnerId.Value));
            });

        }

        public BaseOfferViewModel()
        {
            _isInitiated = false;
            OnPropertyChanged(nameof(_isInitiated));
        }

        private async void GetImage(long userId)
        {
            _userProfileImage = await App.MainRoot.GetUserIcon(userId);
            OnPropertyChanged(nameof(UserProfileImage));
        }
    }
}
