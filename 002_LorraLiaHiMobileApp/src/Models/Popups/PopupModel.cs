/*
 * Settings for an alert popup: message, title, which buttons show and their labels, and whether a
 * success or fail icon appears. The three constructors differ only in buttons: OK with the default
 * resource label, OK with a custom label, or custom OK plus Cancel.
 */
using System.Collections.Generic;

namespace LorraLia.Hi.MobileApp.Models.Popups
{
    public class PopupModel
    {
        #region Fields
        public string Message;
        public string Title;

        public bool OkButton;
        public string OkButtonText;

        public bool CancelButton;
        public string CancelButtonText;

        public bool SuccesIcon;
        public bool FailIcon;
        #endregion

        #region Constructors
        public PopupModel(string message, string title = "", bool? icon = null)
        {
            Message = message;
            Title = title;

            OkButtonText = LanguageResources.AppResources.Common_Ok;
            OkButton = true;

            // A null icon clears both flags, true sets only SuccesIcon, and false sets only
            // FailIcon, because !null stays null and defaults to false.
            SuccesIcon = icon.GetValueOrDefault();
            FailIcon = (!icon).GetValueOrDefault();
        }

        public PopupModel(string message, string title, string buttonText, bool? icon = null)
        {
            Message = message;
            Title = title;

            OkButtonText = buttonText;
            OkButton = true;


            SuccesIcon = icon.GetValueOrDefault();
            FailIcon = (!icon).GetValueOrDefault();
        }

        public PopupModel(string message, string title, string okButtonText, string cancelButtonText, bool? icon = null)
        {
            Message = message;
            Title = title;


            OkButtonText = okButtonText;
            OkButton = true;

            CancelButtonText = cancelButtonText;
            CancelButton = true;


            SuccesIcon = icon.GetValueOrDefault();
            FailIcon = (!icon).GetValueOrDefault();
        }
        #endregion
    }
}
