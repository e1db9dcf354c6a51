/*
 * Collects a vehicle registration number, a problem description and an optional photo, and sends
 * them as a DeviceNote through ScooterClient.AddDeviceNote with the app's identity token. A static
 * draft carries the inputs across page instances: BtnPickFoto stores the current inputs there
 * before opening the picker, and the next constructor takes that draft into its instance field and
 * clears the static one. Each time the page appears, SetResources refills the inputs and the
 * preview from the instance draft. The picker returns images through its event, which
 * GetImageEvent decodes into the draft. OnCallSend validates the inputs, sends the note and
 * reports the outcome.
 */
namespace LorraLia.Carsharing.Mobile.Portable
{
    using System;

    using Xamarin.Forms;
    using System.IO;
    using Resources;
    using LorraLia.Carsharing.Mobile.Portable.Interfaces;
    using Scooter.Repo.Shared;
    using Scooter.Repo.ScooterServices.AddDeviceNote;
    using Scooter.Repo.ScooterServices.Common;
    using Scooter.Repo.Shared.CommonFunction;
    using Models;

    public partial class BugReportingPage : ContentPage
    {
        private ScooterClient client;
        private ImageTaskContainer container;
        private IPicturePicker picturePicker;
        /// <summary>
        /// Shared by all instances; set by BtnPickFoto and consumed by the next constructor, and
        /// cleared by back and menu navigation.
        /// </summary>
        public static DeviceNote deviceNoteDto;
        /// <summary>
        /// This page's own draft: the source of the values SetResources restores and of the image
        /// OnCallSend sends.
        /// </summary>
        private DeviceNote _deviceNoteDto;

        public BugReportingPage(String registerNumber = "")
        {
            InitializeComponent();

            this.client = new ScooterClient();

            this.picturePicker = DependencyService.Get<IPicturePicker>();
            // DependencyService.Get returns a shared instance by default, so old handlers are
            // dropped first and earlier page instances no longer receive picked images.
            this.picturePicker.ResetEventHendlersList();
            this.picturePicker.YourEvent += new EventHandler(this.GetImageEvent);

            this.VehicleRegistrationNumberInput.Text = registerNumber;

            // Taking the static draft and then clearing it means each saved draft is picked up by
            // one page instance only.
            this._deviceNoteDto = BugReportingPage.deviceNoteDto;
            BugReportingPage.deviceNoteDto = null; //reset znanych danych
        }

        private void SetResources()
        {
            this.LabelProblemDescription.Text = AppResources.BugReportingPage_ProblemDescription;
            this.LabelVehicleRegistrationNumber.Text = AppResources.BugReportingPage_VehicleRegistrationNumber;

            this.ProblemDescriptionInput.Text = this._deviceNoteDto?.ProblemDescription;
            // A registration number from the draft wins; if the draft or its number is null, the
            // constructor argument stays.
            this.VehicleRegistrationNumberInput.Text = this._deviceNoteDto?.DeviceRegistrationNumber ?? this.VehicleRegistrationNumberInput.Text;
            // A null or empty base64 string means no image, so the prompt label shows instead; the
            // stream factory decodes the stored text whenever the image loads.
            this.GetPictureImage.Source = string.IsNullOrEmpty(this._deviceNoteDto?.ImageBase64) ? null : ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(this._deviceNoteDto.ImageBase64)));
            this.GetPictureLabel.IsVisible = this.GetPictureImage.Source == null;
            this.GetPictureImage.IsVisible = this.GetPictureImage.Source != null;

            this.ButtonSend.Text = AppResources.BugReportingPage_Send;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance, not once in the constructor, so the inputs follow the
            // current draft each time the page is shown.
            this.SetResources();
        }

        protected override bool OnBackButtonPressed()
        {
            BugReportingPage.deviceNoteDto = null;

            return base.OnBackButtonPressed();
        }

        private async void OnCallBackToMenu(object sender, EventArgs e)
        {
            this.SetLoading(true);

            BugReportingPage.deviceNoteDto = null;
            await this.Navigation.PopToRootAsync();

            this.SetLoading(false);
        }

        private async void BtnPickFoto(object sender, EventArgs e)
        {
            // The image is taken from the static draft first, then from the instance draft, so an
            // earlier photo is kept if no new one arrives.
            var tmpDeviceNote = new DeviceNote
                                    {
                                        DeviceRegistrationNumber = this.VehicleRegistrationNumberInput.Text,
                                        ProblemDescription = this.ProblemDescriptionInput.Text,
                                        ImageBase64 = BugReportingPage.deviceNoteDto?.ImageBase64 ?? this._deviceNoteDto?.ImageBase64
                                    };

            BugReportingPage.deviceNoteDto = tmpDeviceNote;
            this._deviceNoteDto = BugReportingPage.deviceNoteDto;
            // The picked image arrives later through YourEvent in GetImageEvent, not through this
            // await.
            await this.picturePicker.GetImageStreamAsync();
        }

        private async void GetImageEvent(object sender, EventArgs e)
        {
            try
            {
                // A sender of another type or a null stream ends the handler without changes.
                this.container = sender as ImageTaskContainer;
                if (this.container?.Stream != null)
                {
                    byte[] imageBytes = Common.ReadFully(this.container.Stream);
                    // An empty read leaves the previous image in place.
                    if (imageBytes != null && imageBytes.Length != 0)
                    {
                        // Writes into this page's draft, which OnCallSend sends.
                        this._deviceNoteDto.ImageBase64 = Convert.ToBase64String(imageBytes);
                        // The preview uses the bytes already in memory instead of decoding the
                        // base64 string again.
                        this.GetPictureImage.Source = ImageSource.FromStream(() => new MemoryStream(imageBytes));
                        this.GetPictureLabel.IsVisible = false;
                        this.GetPictureImage.IsVisible = true;
                    }
                }
            }
            catch (Exception err)
            {
                await this.DisplayAlert(AppResources.Common_Error, err.Message, AppResources.Common_Ok);
            }
        }

        private async void OnCallSend(object sender, EventArgs e)
        {
            try
            {
                this.SetLoading(true);

                // Each failed check turns loading off itself, because returning from inside the
                // try skips the final SetLoading call.
                if (string.IsNullOrWhiteSpace(this.VehicleRegistrationNumberInput.Text))
                {
                    await this.DisplayAlert(AppResources.Common_Info, AppResources.BugReportingPage_EmptyRegistrationNumber, AppResources.Common_Ok);
                    this.SetLoading(false);
                    return;
                }

                if (string.IsNullOrWhiteSpace(this.ProblemDescriptionInput.Text))
                {
                    await this.DisplayAlert(AppResources.Common_Info, AppResources.BugReportingPage_EmptyProblemDescription, AppResources.Common_Ok);
                    this.SetLoading(false);
                    return;
                }

                // Text comes from the inputs at the time of sending; only the image comes from the
                // draft, so a null draft sends no image.
                var deviceNoteDto = new DeviceNote
                                        {
                                            DeviceRegistrationNumber = this.VehicleRegistrationNumberInput.Text,
                                            ProblemDescription = this.ProblemDescriptionInput.Text,
                                            ImageBase64 = this._deviceNoteDto?.ImageBase64
                                        };

                AddDeviceNoteResponse result = await this.client.AddDeviceNote(App.IdentityToken, deviceNoteDto);

                // This is true only when both result and ErrorInfo are non-null; a null response
                // or null ErrorInfo falls through to the generic cannot-save message.
                if (result?.ErrorInfo?.IsError == false)
                {
                    await this.DisplayAlert(AppResources.Common_Info, AppResources.BugReportingPage_CorrectlySended, AppResources.Common_Ok);

                    this.VehicleRegistrationNumberInput.Text = string.Empty;
                    this.ProblemDescriptionInput.Text = string.Empty;
                    this.GetPictureLabel.IsVisible = true;
                    this.GetPictureImage.IsVisible = false;
                    // An empty string counts as no image in SetResources, so the old photo is not
                    // restored the next time the page appears.
                    if (this._deviceNoteDto != null) this._deviceNoteDto.ImageBase64 = string.Empty;
                }
                else if (result?.ErrorInfo != null && result.ErrorInfo.IsError)
                {
                    await this.DisplayAlert(AppResources.Common_Error, result.ErrorInfo.ErrorMessage, AppResources.Common_Ok);
                }
                else
                {
                    await this.DisplayAlert(AppResources.Common_Error, AppResources.Common_CantSave, AppResources.Common_Ok);
                }
            }
            catch (Exception err)
            {
                await this.DisplayAlert(AppResources.Common_Error, err.Message, AppResources.Common_Ok);
            }
            // Reached after success, after a server error or after a caught exception, but not
            // after the validation returns.
            this.SetLoading(false);
        }

        private void SetLoading(bool isLoading)
        {
            this.Content.IsEnabled = !isLoading;
            this.LoadingScreen.IsVisible = isLoading;
        }

        private void OnSlideMenu(object sender, EventArgs e)
        {
            // Visibility and enabled state are each flipped, so they stay in step only if they
            // start out equal.
            this.SlideMenu.IsVisible = !this.SlideMenu.IsVisible;
            this.SlideMenu.IsEnabled = !this.SlideMenu.IsEnabled;
        }
    }
}
