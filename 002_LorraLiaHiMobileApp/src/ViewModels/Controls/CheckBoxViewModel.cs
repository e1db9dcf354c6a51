/*
 * View model for one checkbox row backed by a CheckBoxModel. It exposes the model's id, text, link
 * and required flag, and toggles IsChecked through a command. It opens the model's URL with the
 * system launcher and checks that a required box is ticked. State changes go out through property
 * notifications and through an optional callback passed to the constructor.
 */
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Views.Popups;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

namespace LorraLia.Hi.MobileApp.ViewModels.Controls
{
    public class CheckBoxViewModel : BaseViewModel
    {
        #region PrivateFields
        private CheckBoxModel _model;
        private bool _isChecked;
        #endregion
        #region PublicFields

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                // Assigning the current value does nothing, so the notification and the callback
                // fire only on a real change.
                if (_isChecked != value)
                {
                    _isChecked = value;
                    OnPropertyChanged(nameof(IsChecked));
                    CallOnChangeState?.Invoke();
                }
            }
        }
        private Action CallOnChangeState;

        public int Id
        {
            get { return _model.Id; }
        }

        public string Text
        {
            get { return _model.Text; }
            set
            {
                if(_model.Text != value)
                {
                    _model.Text = value;
                    OnPropertyChanged(nameof(Text));
                }
            }
        }

        public string UrlText
        {
            get { return _model.UrlText; }
        }

        public string Url
        {
            get { return _model.Url; }
        }

        public bool IsReady
        {
            get
            {
                //jak jest zazanaczony lub nie jest obowiązkowy
                if (IsChecked || !IsRequied)
                    return true;
                return false;
            }
        }

        public bool IsRequied { get { return _model.IsRequied; } }

        /// <summary>
        /// The link shows only when both UrlText and Url are non-blank; LinkIsNotVisible is its
        /// exact negation, for bindings that need the inverse.
        /// </summary>
        public bool LinkIsVisible { get
            {
                if (string.IsNullOrWhiteSpace(UrlText) || string.IsNullOrWhiteSpace(Url))
                    return false;
                return true;
            } }

        public bool LinkIsNotVisible { get
            {
                if (string.IsNullOrWhiteSpace(UrlText) || string.IsNullOrWhiteSpace(Url))
                    return true;
                return false;
            } }

        /// <summary>
        /// These are plain auto-properties with no notification; CheckBoxValidation raises their
        /// change events itself.
        /// </summary>
        public string CheckBoxErrorText { get; set; }

        public bool CheckBoxIsError { get; set; }

        public ICommand CheckCommand { get; private set; }

        public ICommand OpenUrlCommand { get; private set; }

        #endregion
        #region Execution

        public CheckBoxViewModel(CheckBoxModel model, CheckBox buttonToAnimate, Label LabelToAnimate, Label LabelUrlAnimate, Label LabelRequiedAnimate, Action callOnChangeState = null) {
            _model = model;
            CallOnChangeState = callOnChangeState;

            CheckCommand = new Command(() =>
            {
                // Goes through the IsChecked setter so that the notification and the change
                // callback both fire.
                IsChecked = !IsChecked;
            });

            OpenUrlCommand = new Command(async() =>
            {
                // A null or malformed Url throws from the Uri constructor, and the launcher can
                // throw too; either way the message is shown in an alert popup instead of leaving
                // the command.
                try
                {
                    await Launcher.OpenAsync(new Uri(_model.Url));
                }
                catch (Exception ex)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(ex.Message)));
                }
            });

        }

        #endregion
        #region PublicMethods

        /// <summary>
        /// Sets or clears the required-field error text and flag according to IsReady, notifies
        /// both, and returns IsReady to the caller.
        /// </summary>
        public bool CheckBoxValidation()
        {
            if (IsReady)
            {
                CheckBoxErrorText = string.Empty;
                CheckBoxIsError = false; 
                OnPropertyChanged(nameof(CheckBoxErrorText));
                OnPropertyChanged(nameof(CheckBoxIsError)); 
            }
            else
            {
                CheckBoxErrorText = LanguageResources.AppResources.Common_RequiredField;
                CheckBoxIsError = true; 
                OnPropertyChanged(nameof(CheckBoxErrorText));
                OnPropertyChanged(nameof(CheckBoxIsError)); 
            }
            return IsReady;
        }

        #endregion
    }
}
