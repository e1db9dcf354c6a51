/*
 * Exposes a PopupModel to a popup page and reports which button the user pressed. Each property
 * reads and writes a field of the shared model, so edits through the view model change the model
 * object passed in. Both commands close the top popup and broadcast "PopupResponse" through
 * MessagingCenter, with true for OK and false for Cancel. Listeners subscribe with PopupViewModel
 * as the sender type to receive that answer.
 */
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.ViewModels;

using Rg.Plugins.Popup.Services;

using System.Windows.Input;

using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Popups
{
    public class PopupViewModel : BaseViewModel
    {
        private PopupModel _model;
        public string Message
        {
            get
            {
                // Null strings are shown as empty text; the setters pass model fields by ref,
                // which the language allows only for fields, not properties.
                return _model.Message ?? "";
            }
            set
            {
                SetProperty(ref _model.Message, value);
            }
        }

        public bool OkButton
        {
            get
            {
                return _model.OkButton;
            }
            set
            {
                SetProperty(ref _model.OkButton, value);
            }
        }

        public string OkButtonText
        {
            get
            {
                return _model.OkButtonText ?? "";
            }
            set
            {
                SetProperty(ref _model.OkButtonText, value);
            }
        }

        public bool CancelButton
        {
            get
            {
                return _model.CancelButton;
            }
            set
            {
                SetProperty(ref _model.CancelButton, value);
            }
        }

        public string CancelButtonText
        {
            get
            {
                return _model.CancelButtonText ?? "";
            }
            set
            {
                SetProperty(ref _model.CancelButtonText, value);
            }
        }

        public bool SuccesIcon
        {
            get
            {
                return _model.SuccesIcon;
            }
            set
            {
                SetProperty(ref _model.SuccesIcon, value);
            }
        }

        public bool FailIcon
        {
            get
            {
                return _model.FailIcon;
            }
            set
            {
                SetProperty(ref _model.FailIcon, value);
            }
        }

        public ICommand OkCommand { get; protected set; }
        public ICommand CancelCommand { get; protected set; }

        public PopupViewModel(PopupModel model)
        {
            _model = model;
            Title = model.Title;

            OkCommand = new Command(() =>
            {
                // The close is not awaited, so the response message below is sent while the popup
                // may still be animating out.
                _ = PopupNavigation.Instance.PopAsync();
                // Subscribers such as ReasonRejectTicketViewModel react to this bool; the sender
                // is this instance, typed as PopupViewModel.
                MessagingCenter.Send(this, "PopupResponse", true);
            });

            CancelCommand = new Command(() =>
            {
                _ = PopupNavigation.Instance.PopAsync();
                MessagingCenter.Send(this, "PopupResponse", false);
            });
        }
    }
}
