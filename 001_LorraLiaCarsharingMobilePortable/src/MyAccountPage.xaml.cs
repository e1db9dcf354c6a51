/*
 * Edits the user's account data, fetched and saved through ScooterClient with App.IdentityToken.
 * The input lives in a MyAccountDataDto: Fill copies it into the entries and Collect copies the
 * entries back into it, so Collect must run before anything reads _data. Picking a document photo
 * parks the data in the static myAccountDataDto while the picker runs. A page built meanwhile
 * takes that data over instead of loading from the server. The photo then arrives through the
 * picker's event and is stored as base64. Leaving the page clears the parked copy.
 */
using System;
using LorraLia.Carsharing.Mobile.Portable.Interfaces;
using LorraLia.Carsharing.Mobile.Portable.Models;
using LorraLia.Carsharing.Mobile.Portable.Resources;
using Scooter.Repo.ScooterServices.Common;
using Scooter.Repo.Shared;
using Scooter.Repo.Shared.CommonFunction;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Carsharing.Mobile.Portable
{
    /// <summary>
    /// The user's personal data, driving licence and document photos.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAccountPage : ContentPage
    {
        /// <summary>
        /// The input kept while the photo picker is open. If the page is rebuilt meanwhile,
        /// MainPage opens a new one, which takes it over.
        /// </summary>
        public static MyAccountDataDto myAccountDataDto;

        /// <summary>
        /// Each page instance has its own client for loading and saving.
        /// </summary>
        private readonly ScooterClient _client = new ScooterClient();
        /// <summary>
        /// This is the instance registered with DependencyService, so its event is shared by every
        /// page that subscribes to it.
        /// </summary>
        private readonly IPicturePicker _picturePicker;
        /// <summary>
        /// The data being edited. It is null until loaded from the server or taken over from the
        /// static field.
        /// </summary>
        private MyAccountDataDto _data;
        /// <summary>
        /// Which side the pending pick fills: false means the front picture, true means the
        /// reverse.
        /// </summary>
        private bool _pickingReverse;

        public MyAccountPage()
        {
            InitializeComponent();
            _picturePicker = DependencyService.Get<IPicturePicker>();
            // Adopting the parked data and clearing the field means only one page instance takes
            // it over. With _data set, OnAppearing skips the server load and keeps the unsaved
            // edits.
            _data = myAccountDataDto;
            myAccountDataDto = null;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            LabelMyData.Text = AppResources.MyAccount_MyData;
            LabelFirstName.Text = AppResources.MyAccount_FirstName;
            LabelLastName.Text = AppResources.MyAccount_LastName;
            LabelPhoneNumber.Text = AppResources.MyAccount_PhoneNumber;
            LabelPostalCode.Text = AppResources.MyAccount_PostalCode;
            LabelCity.Text = AppResources.MyAccount_City;
            LabelStreet.Text = AppResources.MyAccount_Street;
            LabelHouseNumber.Text = AppResources.MyAccount_HouseNumber;
            LabelDocumentNumber.Text = AppResources.MyAccount_DocumentNumber;
            LabelExpirationDate.Text = AppResources.MyAccount_ExpirationDate;
            LabelCategoryRights.Text = AppResources.MyAccount_CategoryRights;
            ButtonGetPicture1.Text = AppResources.MyAccount_GetPicture1;
            ButtonGetPicture2.Text = AppResources.MyAccount_GetPicture2;
            ButtonSaveChanges.Text = AppResources.MyAccount_SaveChanges;

            // The server load happens only when no data is held, so coming back to this page does
            // not overwrite edits. A null reply or an exception leaves _data null. The entries
            // then stay empty and the next appearance tries again.
            if (_data == null)
            {
                SetLoading(true);
                try
                {
                    var response = await _client.GetMyAccountData(App.IdentityToken);
                    // The error flag is checked first. For a null response `?.` makes it null, and
                    // `== true` is then false, so a null response falls through to the second
                    // branch.
                    if (response?.ErrorInfo?.IsError == true)
                        await DisplayAlert(AppResources.Common_Error, response.ErrorInfo.ErrorMessage, AppResources.Common_Ok);
                    else if (response == null)
                        await DisplayAlert(AppResources.Common_Error, AppResources.Common_CommunicationError, AppResources.Common_Ok);
                    _data = response?.MyAccountDataDto;
                }
                catch (Exception ex)
                {
                    await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
                }
                SetLoading(false);
            }
            if (_data != null)
                Fill();
        }

        /// <summary>
        /// Requires a non-null _data; both callers check for or set it first.
        /// </summary>
        private void Fill()
        {
            FirstNameInput.Text = _data.Name;
            LastNameInput.Text = _data.LastName;
            PhoneNumberInput.Text = _data.TelephoneNumber;
            PostalCodeInput.Text = _data.PostalCode;
            CityInput.Text = _data.City;
            StreetInput.Text = _data.Street;
            HouseNumberInput.Text = _data.HouseNumber;
            DocumentNumberInput.Text = _data.LicenseNumber;
            ExpirationDateInput.Text = _data.ExpirationDate;
            CategoryRightsInput.Text = _data.PermissionCategory;
            // Shows the server's count until a picture is picked, after which GetImageEvent
            // recomputes it.
            LabelNumberAddedPhotos.Text = AppResources.MyAccount_NumberAddedPhotos + " " + _data.PictureCount;
        }

        private void Collect()
        {
            // Creates a blank object when nothing was loaded, so picking or saving still works
            // after a failed load. Only the text fields are overwritten here; pictures and
            // PictureCount are kept.
            _data = _data ?? new MyAccountDataDto();
            _data.Name = FirstNameInput.Text;
            _data.LastName = LastNameInput.Text;
            _data.TelephoneNumber = PhoneNumberInput.Text;
            _data.PostalCode = PostalCodeInput.Text;
            _data.City = CityInput.Text;
            _data.Street = StreetInput.Text;
            _data.HouseNumber = HouseNumberInput.Text;
            _data.LicenseNumber = DocumentNumberInput.Text;
            _data.ExpirationDate = ExpirationDateInput.Text;
            _data.PermissionCategory = CategoryRightsInput.Text;
        }

        private void OnCallGetPicture1(object sender, EventArgs e) => PickPicture(false);

        private void OnCallGetPicture2(object sender, EventArgs e) => PickPicture(true);

        private async void PickPicture(bool reverse)
        {
            // Collect runs first so that text typed so far is parked along with the data.
            Collect();
            myAccountDataDto = _data;
            _pickingReverse = reverse;
            // The picker is shared, so without this reset each pick would add one more handler.
            // One picture would then be applied several times, including by pages that are no
            // longer shown.
            _picturePicker.ResetEventHendlersList();
            _picturePicker.YourEvent += GetImageEvent;
            await _picturePicker.GetImageStreamAsync();
        }

        private async void GetImageEvent(object sender, EventArgs e)
        {
            // The pick has finished, so the parked copy is dropped and a later page will not adopt
            // it.
            myAccountDataDto = null;
            try
            {
                // The picture comes as the event's sender. Any other sender, a missing stream, or
                // no bytes read all lead to the error alert, and _data is left unchanged.
                var stream = (sender as ImageTaskContainer)?.Stream;
                var imageBytes = stream == null ? null : Common.ReadFully(stream);
                if (imageBytes == null || imageBytes.Length == 0)
                {
                    await DisplayAlert(AppResources.Common_Error, AppResources.MyAccount_UnableToTakePhoto, AppResources.Common_Ok);
                    return;
                }
                if (_pickingReverse)
                    _data.DocumentBase64pictureReverse = Convert.ToBase64String(imageBytes);
                else
                    _data.DocumentBase64picture = Convert.ToBase64String(imageBytes);
                // Counts only the pictures held in this object, giving 0, 1 or 2. For example,
                // with the front already set and the reverse just picked, the count is 1 + 1 = 2.
                _data.PictureCount = (_data.DocumentBase64picture == null ? 0 : 1) + (_data.DocumentBase64pictureReverse == null ? 0 : 1);
                Fill();
            }
            catch (Exception ex)
            {
                await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
            }
        }

        private async void OnCallSave(object sender, EventArgs e)
        {
            // Collect first so the save sends what is on screen, along with any pictures picked
            // since the load.
            Collect();
            SetLoading(true);
            try
            {
                var result = await _client.SaveMyAccountData(App.IdentityToken, _data);
                // The overlay is turned off before any alert, on success and in the catch.
                SetLoading(false);
                if (result == null)
                    await DisplayAlert(AppResources.Common_Error, AppResources.Common_CantSave, AppResources.Common_Ok);
                else if (result.ErrorInfo?.IsError == true)
                    await DisplayAlert(AppResources.Common_Error, result.ErrorInfo.ErrorMessage, AppResources.Common_Ok);
                else
                    await DisplayAlert(AppResources.Common_Info, AppResources.Common_DataSaved, AppResources.Common_Ok);
            }
            catch (Exception ex)
            {
                SetLoading(false);
                await DisplayAlert(AppResources.Common_Error, ex.Message, AppResources.Common_Ok);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Both the hardware back and the on-page back clear the parked data. A later
            // MyAccountPage then loads fresh from the server instead of adopting abandoned edits.
            myAccountDataDto = null;
            return base.OnBackButtonPressed();
        }

        private async void OnCallBack(object sender, EventArgs e)
        {
            myAccountDataDto = null;
            await Navigation.PopAsync();
        }

        private void SetLoading(bool isLoading)
        {
            // Disables all inputs while LoadingScreen is shown, including during the first load.
            Content.IsEnabled = !isLoading;
            LoadingScreen.IsVisible = isLoading;
        }
    }
}
