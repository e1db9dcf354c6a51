/*
 * Backs the account-data tab: it loads the signed-in user's profile from the web client into a
 * MyAccountDataModel, exposes each field for binding and sends the edited fields back on save. A
 * gender picker passed to the constructor is given a fixed three-item list, while the model keeps
 * only the one-letter code of the chosen item. A gallery photo is passed through an IMediaService
 * obtained from DependencyService and kept as a Base64 string. Phone confirmation goes through an
 * SMS code popup, and a message from that popup's view model triggers a profile reload. Saving,
 * sending a code and loading the profile each check internet access first and show a popup instead
 * when it is missing.
 */
using LorraLia.Hi.MobileApp.LanguageResources;
using LorraLia.Hi.MobileApp.CustomControls;
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Models.Tabs;
using LorraLia.Hi.MobileApp.Services;
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Tabs
{
    public class MyAccountDataViewModel : BaseViewModel
    {
        #region Fields
        MyAccountDataModel _model;
        /// <summary>
        /// The three Gender entries shown in the picker. The Gender property maps between these
        /// objects and the model's string code.
        /// </summary>
        ObservableCollection<Gender> GenderList;
        IMediaService _mediaService;
        #endregion

        #region Properties
        public DateTime? Birthdate
        {
            get
            {
                return _model.Birthdate;
            }
            set
            {
                if (_model.Birthdate != value)
                {
                    _model.Birthdate = value;
                    OnPropertyChanged("Birthdate");
                    OnPropertyChanged("DatePickerTextColor");
                }
            }
        }

        /// <summary>
        /// Black resource colour when a birthdate is set, gray when it is null. The Birthdate
        /// setter raises this property so the colour follows the value.
        /// </summary>
        public Color DatePickerTextColor { get
            {
                if (_model.Birthdate != null)
                    return (Color)Application.Current.Resources["BlackColor"];
                else
                    return (Color)Application.Current.Resources["GrayColor"];
            }
        }

        public string PictureBase64
        {
            get
            {
                return _model.PictureBase64;
            }
            set
            {
                // Raises only UserPicture, not PictureBase64, because the view binds to the image
                // rather than the string.
                if (_model.PictureBase64 != value)
                {
                    _model.PictureBase64 = value;
                    OnPropertyChanged("UserPicture");
                }
            }
        }

        public ImageSource UserPicture
        {
            get
            {
                // Each stream request decodes the Base64 string into a new MemoryStream.
                return ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(_model.PictureBase64)));
            }
        }
        

        public string Nick
        {
            get
            {
                return _model.Nick;
            }
            set
            {
                if (_model.Nick != value)
                {
                    _model.Nick = value;
                    OnPropertyChanged("Nick");
                }
            }
        }

        public string FirstName
        {
            get
            {
                return _model.FirstName;
            }
            set
            {
                if (_model.FirstName != value)
                {
                    _model.FirstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }

        public string LastName
        {
            get
            {
                return _model.LastName;
            }
            set
            {
                if (_model.LastName != value)
                {
                    _model.LastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }
        public Gender Gender
        {
            get
            {
                // Looks up the entry whose code equals the model's code and returns null when
                // nothing matches, for example when the code is null or unknown.
                return GenderList.Where(g => g.GenderChar.Equals(_model.Gender)).SingleOrDefault();
            }
            set
            {
                // A null Gender stores a null code. There is no equality check here, so every
                // assignment raises a change.
                _model.Gender = value?.GenderChar?.ToString();
                OnPropertyChanged("Gender");
            }
        }

        public string PostCode
        {
            get
            {
                return _model.PostCode;
            }
            set
            {
                if (_model.PostCode != value)
                {
                    _model.PostCode = value;
                    OnPropertyChanged("PostCode");
                }
            }
        }

        public string City
        {
            get
            {
                return _model.City;
            }
            set
            {
                if (_model.City != value)
                {
                    _model.City = value;
                    OnPropertyChanged("City");
                }
            }
        }

        public string Adress
        {
            get
            {
                return _model.Adress;
            }
            set
            {
                if (_model.Adress != value)
                {
                    _model.Adress = value;
                    OnPropertyChanged("Adress");
                }
            }
        }
        public string Email
        {
            get
            {
                // Read-only and taken from App.MainRoot.MyAccount instead of the model, so it is
                // neither loaded by GetProfileData nor sent on save.
                return App.MainRoot.MyAccount.Email;
            }
        }

        public string PhoneNumber
        {
            get
            {
                return _model.PhoneNumber;
            }
            set
            {
                if (_model.PhoneNumber != value)
                {
                    _model.PhoneNumber = value;
                    OnPropertyChanged("PhoneNumber");
                }
            }
        }
        public bool PhoneNumberIsConfirmed
        {
            get
            {
                return _model.PhoneNumberIsConfirmed;
            }
            set
            {
                if (_model.PhoneNumberIsConfirmed != value)
                {
                    _model.PhoneNumberIsConfirmed = value;
                    // The confirmation flag drives two derived properties, so all three are raised
                    // together.
                    OnPropertyChanged("PhoneNumberIsConfirmed");
                    OnPropertyChanged("PhoneNumberIsConfirmedText");
                    OnPropertyChanged("PhoneNumberIsNotConfirmed");
                }
            }
        }

        public bool PhoneNumberIsNotConfirmed
        {
            get
            {
                return !_model.PhoneNumberIsConfirmed;
            }
        }

        public string PhoneNumberIsConfirmedText
        {
            get
            {
                return _model.PhoneNumberIsConfirmed ? "Numer potwierdzony" : "Numer nie potwierdzony";
            }
        }
        #endregion

        #region Commands
        public ICommand SendCodeCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand AddPhotoCommand { get; private set; }
        public ICommand PreviewCommand { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Model constructor
        /// </summary>
        public MyAccountDataViewModel(INavigation navigation,  PickerNoLine genderPicker) 
        {
            Navigation = navigation;

            _model = new MyAccountDataModel();
            _mediaService = DependencyService.Get<IMediaService>();

            // GetProfileData is async void, so the constructor does not wait for the profile to
            // arrive.
            GetProfileData();

            GenderList = new ObservableCollection<Gender>() { 
                new Gender{ Key = 0, GenderChar= "M", GenderFull = "Mężczyzna"},
                new Gender{ Key = 1, GenderChar= "K", GenderFull = "Kobieta"},
                new Gender{ Key = 2, GenderChar= "O", GenderFull = "-"}
            };
            // The picker binds directly to the same collection that the Gender getter searches, so
            // a picked item always maps back to a code.
            genderPicker.ItemsSource = GenderList;

            SaveCommand = new Command(async () =>
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
                    return;
                }

                // Built from the current property values. The address goes out as Street and the
                // gender as the raw model code, and Email is not included.
                var myData = new SaveUserProfileRequestMyProfileData
                {
                    BirthDate = this.Birthdate,
                    FirstName = this.FirstName,
                    LastName = this.LastName,
                    PostCode = this.PostCode,
                    Nick = this.Nick,
                    City = this.City,
                    Street = this.Adress,
                    PhoneNumber = this.PhoneNumber,
                    PictureBase64 = this.PictureBase64,
                    Sex = _model.Gender,
                };

                var response = await App.MainRoot.HiClient.SaveUserProfile(App.MainRoot.CurrentUser, myData, App.MainRoot.DeviceStruct);
                // CheckResponse receives a success message to show, and the profile is then
                // reloaded from the server whatever the result was.
                await App.MainRoot.CheckResponse(response.ErrorInfo, "Dane konta zostały zapisane");
                GetProfileData();
            });

            AddPhotoCommand = new Command(async () =>
            {
                // The media plugin is initialised before the support check. A cancelled pick
                // returns null and leaves the picture unchanged.
                await CrossMedia.Current.Initialize();
                if (!CrossMedia.Current.IsPickPhotoSupported)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Aplikacja nie ma uprawnień do użycia galerii")), true);
                    return;
                }
                MediaFile file = await CrossMedia.Current.PickPhotoAsync();

                if (file == null)
                    return;
                byte[] bytes = Tools.ReadFully(file.GetStream());

                // An empty stream is ignored. Otherwise ResizeImage is called with 600 and 600,
                // and the result is encoded to Base64, which refreshes UserPicture through the
                // setter.
                if (bytes != null && bytes.Length > 0)
                {
                    bytes = _mediaService.ResizeImage(bytes, 600, 600);
                    PictureBase64 = Convert.ToBase64String(bytes);
                }
            });

            SendCodeCommand = new Command(async () =>
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
                    return;
                }

                // Sends the number currently in PhoneNumber, which may be unsaved. An ErrorInfo
                // goes to CheckResponse; otherwise the code-entry popup opens.
                var resp = await App.MainRoot.HiClient.SendSmsCodeAsync(App.MainRoot.CurrentUser, PhoneNumber, App.MainRoot.DeviceStruct);

                if (resp.ErrorInfo != null)
                    await App.MainRoot.CheckResponse(resp.ErrorInfo);
                else
                    await PopupNavigation.Instance.PushAsync(new PopupSendCodeView(new PopupModel(""), false), true);

            });

            PreviewCommand = new Command(async () =>
            {
                await Navigation.PushAsync(new UserProfilePage(App.MainRoot.CurrentUser.UserId));
            });

            // Reloads the profile whenever a non-null PopupSendCodeViewModel sends this message,
            // so the confirmed state shows up. Exceptions thrown while starting the reload are
            // swallowed.
            MessagingCenter.Subscribe<PopupSendCodeViewModel>(this, "PopupSendCodeViewModelResponse", (sender) => {
                try
                {
                    if (sender != null)
                    {
                        this.GetProfileData();
                    }
                }
                catch (Exception)
                {
                }

            });
        }
        #endregion

        #region Other Methods

        /// <summary>
        /// Loads the profile and applies it only when CheckResponse accepts the response's error
        /// info.
        /// </summary>
        async void GetProfileData()
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
                return;
            }

            var response = await App.MainRoot.HiClient.GetUserProfile(App.MainRoot.CurrentUser, App.MainRoot.DeviceStruct);
            if (await App.MainRoot.CheckResponse(response.ErrorInfo))
            {
                // Fields are assigned through the setters so each raises its own notifications. A
                // missing profile section sets them to null.
                Birthdate = response?.MyProfileData?.BirthDate;
                City = response?.MyProfileData?.City;
                Nick = response?.MyProfileData?.Nick;
                FirstName = response?.MyProfileData?.FirstName;
                LastName = response?.MyProfileData?.LastName;
                PhoneNumber = response?.MyProfileData?.PhoneNumber;
                // Only an explicit true counts as confirmed, so a null flag becomes false.
                PhoneNumberIsConfirmed = response?.MyProfileData?.PhoneNumberIsConfirmed == true;
                PostCode = response?.MyProfileData?.PostCode;
                // The same lookup as the Gender getter, giving null when the server's code matches
                // no entry.
                Gender = GenderList.Where(g => g.GenderChar.Equals(response?.MyProfileData?.Sex)).SingleOrDefault();
                Adress = response?.MyProfileData?.Street;
                // The picture goes straight into the model, skipping the setter's equality check,
                // so UserPicture is raised once here by hand.
                this._model.PictureBase64 = response?.MyProfileData?.PictureBase64;
                OnPropertyChanged("UserPicture");
            }
        }
        #endregion
    }
}
