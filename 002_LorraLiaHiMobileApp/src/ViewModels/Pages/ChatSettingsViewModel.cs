/*
 * Backs the chat settings page: GetChatSettings loads the user's notification and
 * message-retention settings from the server into four bound properties, and each later change to
 * any of them sends all four values back through SetChatSettings. The ReadyToSetData flag ties the
 * two together, so the assignments made while loading are not echoed back to the server.
 * GetChatSettings has to complete successfully before any user change is saved. Both server calls
 * first check for internet access and show an alert popup instead when it is missing.
 */
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Views;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class ChatSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// False while GetChatSettings applies the server values, so the setter calls
        /// made while loading do not save anything back. It is set only after a successful load. If
        /// the network check or CheckResponse fails, every later change is silently not saved.
        /// </summary>
        private bool ReadyToSetData = false;

        private bool _notificationPushIsEnabled;
        public bool NotificationPushIsEnabled
        {
            get => _notificationPushIsEnabled;
            set
            {
                // Each change is saved at once; an unchanged value is not sent again.
                if (SetProperty(ref _notificationPushIsEnabled, value))
                    SetChatSettings();
            }
        }

        private bool _soundOnNotificationPushIsEnabled;
        public bool SoundOnNotificationPushIsEnabled
        {
            get => _soundOnNotificationPushIsEnabled;
            set
            {
                if (SetProperty(ref _soundOnNotificationPushIsEnabled, value))
                    SetChatSettings();
            }
        }

        private bool _showNotificationInAppIsEnabled;
        public bool ShowNotificationInAppIsEnabled
        {
            get => _showNotificationInAppIsEnabled;
            set
            {
                if (SetProperty(ref _showNotificationInAppIsEnabled, value))
                    SetChatSettings();
            }
        }

        /// <summary>
        /// Holds the chosen retention entry from DaysToDeleteMessageList; its Value is the day
        /// count sent to the server.
        /// </summary>
        private KeyValuePair<string, int?> _selectedDays;
        public KeyValuePair<string, int?> SelectedDays
        {
            get => _selectedDays;
            set
            {
                if (SetProperty(ref _selectedDays, value))
                    SetChatSettings();
            }
        }

        /// <summary>
        /// Picker options pairing a label with a day count, where the first entry's null count
        /// stands for messages never being deleted.
        /// </summary>
        public ObservableCollection<KeyValuePair<string, int?>> DaysToDeleteMessageList { get; set; }

        public ICommand SelectCommand { get; set; }

        public ChatSettingsViewModel(INavigation navigation)
        {
            Title = "Ustawienia czatu";
            Navigation = navigation;

            DaysToDeleteMessageList = new ObservableCollection<KeyValuePair<string, int?>>
            {
                new KeyValuePair<string, int?>("nigdy", null),
                new KeyValuePair<string, int?>("po 60 dniach", 60),
                new KeyValuePair<string, int?>("po 30 dniach", 30),
                new KeyValuePair<string, int?>("po 20 dniach", 20),
                new KeyValuePair<string, int?>("po 10 dniach", 10),
                new KeyValuePair<string, int?>("po 7 dniach", 7),
                new KeyValuePair<string, int?>("po 6 dniach", 6),
                new KeyValuePair<string, int?>("po 5 dniach", 5),
                new KeyValuePair<string, int?>("po 4 dniach", 4),
                new KeyValuePair<string, int?>("po 3 dniach", 3),
                new KeyValuePair<string, int?>("po 2 dniach", 2),
                new KeyValuePair<string, int?>("po 1 dniu", 1)
            };
        }

        /// <summary>
        /// Calling it again resets the flag first, so values reapplied from the server are not sent
        /// back.
        /// </summary>
        public async void GetChatSettings()
        {
            // Loading again on a later appearance saves nothing either.
            ReadyToSetData = false;
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.", "")));
                return;
            }

            var response = await App.MainRoot.HiClient.GetChatSettings(App.MainRoot.CurrentUser, App.MainRoot.DeviceStruct);

            if (!(await App.MainRoot.CheckResponse(response.ErrorInfo)))
            {
                return;
            }

            // Each of these four assignments runs its setter, which calls SetChatSettings; that
            // call returns at once because ReadyToSetData is still false.
            NotificationPushIsEnabled = response.NotificationPushIsEnabled.Value;
            SoundOnNotificationPushIsEnabled = response.SoundOnNotificationPushIsEnabled.Value;
            ShowNotificationInAppIsEnabled = response.ShowNotificationInAppIsEnabled.Value;
            // Matches the server's day count against the list, e.g. 30 selects the "po 30 dniach"
            // entry and null selects the first entry; with no match SingleOrDefault gives the
            // default pair with a null key and null value.
            SelectedDays = DaysToDeleteMessageList.Where(d => d.Value == response.DeleteMessagesAfterDays).SingleOrDefault();

            // Set only after all four properties hold server values, so only changes made from
            // here on are saved.
            ReadyToSetData = true;
        }

        /// <summary>
        /// Called from every property setter and does nothing until a load has succeeded.
        /// </summary>
        public async void SetChatSettings()
        {
            if (ReadyToSetData)
            {
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.", "")));
                    return;
                }

                // Sends the current value of all four settings, not only the one that changed; a
                // null SelectedDays.Value sends the never-delete choice.
                SetChatSettingsResponse response = await App.MainRoot.HiClient.SetChatSettings(App.MainRoot.CurrentUser, NotificationPushIsEnabled, SoundOnNotificationPushIsEnabled, ShowNotificationInAppIsEnabled, SelectedDays.Value, App.MainRoot.DeviceStruct);

                // The check's result is not used, so a failed save leaves the new value shown
                // locally with no retry.
                await App.MainRoot.CheckResponse(response.ErrorInfo);
            }
        }
    }
}
