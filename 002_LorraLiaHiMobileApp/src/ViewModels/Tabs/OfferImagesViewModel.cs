/*
 * Holds up to ten offer photos as base64 strings keyed by slot number 0–9, and exposes each slot
 * to the view as an image source plus a visibility flag. Init records the parent edit view model,
 * checks internet access, then starts one load per slot. Each load fills its slot and raises
 * change notifications. AddImageCommand puts a gallery photo into an empty slot, resizes it,
 * stores it and sends it through HiClient; RemoveImageCommand clears a slot and sends null.
 * NextCommand hands control back to the parent, so Init must have run first.
 */
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Services;
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class OfferImagesViewModel : BaseViewModel
    {
        /// <summary>
        /// Maps a slot number to its base64 image. A null or blank value means the slot is empty;
        /// removal stores null rather than deleting the key.
        /// </summary>
        private readonly Dictionary<int, string> _imageDictionary;
        private OfferEditViewModel _offerEditViewModel;
        private IMediaService _mediaService;
        /// <summary>
        /// Assigned in Init only after the connectivity check passes.
        /// </summary>
        private long _offerId;

        /// <summary>
        /// The stream factory decodes the slot each time the view opens it. An empty slot falls
        /// back to an empty string, and Image0IsVisible hides it.
        /// </summary>
        public ImageSource Image0 => ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(_imageDictionary.GetValueOrDefault(0) ?? "")));

        public ImageSource Image1 => ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(_imageDictionary.GetValueOrDefault(1) ?? "")));

        public ImageSource Image2 => ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(_imageDictionary.GetValueOrDefault(2) ?? "")));

        public ImageSource Image3 => ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(_imageDictionary.GetValueOrDefault(3) ?? "")));

        public ImageSource Image4 => ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(_imageDictionary.GetValueOrDefault(4) ?? "")));

        public ImageSource Image5 => ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(_imageDictionary.GetValueOrDefault(5) ?? "")));

        public ImageSource Image6 => ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(_imageDictionary.GetValueOrDefault(6) ?? "")));

        public ImageSource Image7 => ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(_imageDictionary.GetValueOrDefault(7) ?? "")));

        public ImageSource Image8 => ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(_imageDictionary.GetValueOrDefault(8) ?? "")));

        public ImageSource Image9 => ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(_imageDictionary.GetValueOrDefault(9) ?? "")));

        /// <summary>
        /// True only when the slot holds non-blank text, so the view can hide empty slots.
        /// </summary>
        public bool Image0IsVisible => !string.IsNullOrWhiteSpace(_imageDictionary.GetValueOrDefault(0));

        public bool Image1IsVisible => !string.IsNullOrWhiteSpace(_imageDictionary.GetValueOrDefault(1));

        public bool Image2IsVisible => !string.IsNullOrWhiteSpace(_imageDictionary.GetValueOrDefault(2));

        public bool Image3IsVisible => !string.IsNullOrWhiteSpace(_imageDictionary.GetValueOrDefault(3));

        public bool Image4IsVisible => !string.IsNullOrWhiteSpace(_imageDictionary.GetValueOrDefault(4));

        public bool Image5IsVisible => !string.IsNullOrWhiteSpace(_imageDictionary.GetValueOrDefault(5));

        public bool Image6IsVisible => !string.IsNullOrWhiteSpace(_imageDictionary.GetValueOrDefault(6));

        public bool Image7IsVisible => !string.IsNullOrWhiteSpace(_imageDictionary.GetValueOrDefault(7));

        public bool Image8IsVisible => !string.IsNullOrWhiteSpace(_imageDictionary.GetValueOrDefault(8));

        public bool Image9IsVisible => !string.IsNullOrWhiteSpace(_imageDictionary.GetValueOrDefault(9));

        public string NextButtonText
        {
            get => $"ZAPISZ I PRZEJDŹ DALEJ";
        }

        public ICommand AddImageCommand { get; protected set; }

        public ICommand RemoveImageCommand { get; protected set; }

        public ICommand NextCommand { get; protected set; }

        public OfferImagesViewModel()
        {
            _imageDictionary = new Dictionary<int, string>();
            _mediaService = DependencyService.Get<IMediaService>();

            // The view passes the slot number as a string, e.g. "3"; int.Parse throws on
            // non-numeric text. Taps are ignored while busy or when the slot already holds an
            // image.
            AddImageCommand = new Command<string>(async (id) =>
            {
                if (IsBusy || !string.IsNullOrWhiteSpace(_imageDictionary.GetValueOrDefault(int.Parse(id))))
                {
                    return;
                }
                IsBusy = true;
                // The media plugin is initialized before its pick-support flag is read.
                await CrossMedia.Current.Initialize();

                if (!CrossMedia.Current.IsPickPhotoSupported)
                {
                    var popupModel = new PopupModel("Aplikacja nie ma uprawnień do użycia galerii");
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(popupModel));
                    IsBusy = false;
                    return;
                }
                
                // A null result, such as a cancelled pick, skips straight to resetting IsBusy.
                var info = await CrossMedia.Current.PickPhotoAsync();
                if (info != null)
                {
                    var datastream = Tools.ReadFully(info.GetStream());
                    if (datastream != null && datastream.Length > 0)
                    {
                        // Passes 1000 and 1000 as the size limits to the platform media service.
                        datastream = _mediaService.ResizeImage(datastream, 1000, 1000);
                        // Add alone would throw if the key already exists, for example a slot
                        // loaded with a blank value. Removing the key first turns the Add into a
                        // replace.
                        _imageDictionary.Remove(int.Parse(id));
                        _imageDictionary.Add(int.Parse(id), Convert.ToBase64String(datastream));
                        // Notification names are built from the raw parameter, so "3" raises
                        // "Image3" and "Image3IsVisible". The parameter must match the property
                        // suffix exactly.
                        OnPropertyChanged("Image" + id);
                        OnPropertyChanged("Image" + id + "IsVisible");
                        // Sends the same base64 string for this offer and slot.
                        App.MainRoot.HiClient.SaveMyOfferImage(App.MainRoot.CurrentUser, _offerId, int.Parse(id), Convert.ToBase64String(datastream));

                        IsBusy = false;
                    }
                }
                
                // Reached after a cancelled pick, after empty data and after success, so IsBusy is
                // always cleared here.
                IsBusy = false;
                return;
            });

            RemoveImageCommand = new Command<string>((id) => 
            {
                _imageDictionary.Remove(int.Parse(id));
                // Keeps the key with a null value, so Image{id} decodes the empty fallback and
                // Image{id}IsVisible turns false.
                _imageDictionary.Add(int.Parse(id), null);
                OnPropertyChanged("Image" + id);
                OnPropertyChanged("Image" + id + "IsVisible");
                // Null is sent as the image to clear this slot for the offer.
                App.MainRoot.HiClient.SaveMyOfferImage(App.MainRoot.CurrentUser, _offerId, int.Parse(id), null);
                return;
            });

            NextCommand = new Command(async () =>
            {
                // Asks the parent view model to switch to its "Map" selection. It throws if Init
                // has not set the parent.
                _offerEditViewModel.SelectCommand.Execute("Map");
            });
        }

        /// <summary>
        /// As async void, it cannot be awaited by callers. When offline, it shows a popup and
        /// returns before _offerId is set or any image is loaded.
        /// </summary>
        public async void Init(long offerId, OfferEditViewModel offerEditViewModel)
        {
            _offerEditViewModel = offerEditViewModel;
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                var popupModel = new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.");
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(popupModel));
                return;
            }
            _offerId = offerId;
            try
            {
                // GetImage is async void, so each call returns at its first await and the ten
                // loads run concurrently. Each load handles its own errors with a popup.
                for (var i = 0; i < 10; i++)
                {
                    GetImage(offerId, i);
                }
            }
            catch (Exception ex)
            {
                var popupModel = new PopupModel(ex.Message);
                PopupNavigation.Instance.PushAsync(new AlertPopupPage(popupModel));
            }
        }

        private async void GetImage(long offerId, int ImageId)
        {
            try
            {
                var model = await App.MainRoot.HiClient.GetMyOfferImage(App.MainRoot.CurrentUser, offerId, ImageId);
                // TryAdd leaves a slot unchanged if it already has a value, such as a photo the
                // user added before this load finished.
                _imageDictionary.TryAdd(ImageId, model.ImageBase64);
                OnPropertyChanged($"Image{ImageId}");
                OnPropertyChanged($"Image{ImageId}IsVisible");
            }
            catch (Exception ex)
            {
                var popupModel = new PopupModel(ex.Message);
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(popupModel));
            }
            return;
        }
    }
}
