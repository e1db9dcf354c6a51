/*
 * Base for the app's view models. SetProperty raises PropertyChanged for every property, including
 * IsBusy and Title. A refresh asked for during a load can be held and replayed later. A derived
 * model asks DeferRefreshWhileBusy before refreshing and calls RunPendingRefresh with its refresh
 * command once its load ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public INavigation Navigation { get; set; }

        bool isBusy = false;
        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

        /// <summary>
        /// Set by DeferRefreshWhileBusy and cleared only by RunPendingRefresh, so several refreshes
        /// asked for during one load collapse into a single replay.
        /// </summary>
        bool refreshPending;

        /// <summary>
        /// True while a load is running: the refresh asked for is then kept, and
        /// RunPendingRefresh runs it when that load ends.
        /// </summary>
        protected bool DeferRefreshWhileBusy()
        {
            refreshPending |= IsBusy;
            return IsBusy;
        }

        protected void RunPendingRefresh(System.Windows.Input.ICommand refresh)
        {
            if (!refreshPending)
                return;
            // Cleared before Execute, so a refresh that itself calls DeferRefreshWhileBusy while
            // busy can mark a new pending refresh rather than have it wiped.
            refreshPending = false;
            refresh.Execute(null);
        }

        string title = string.Empty;
        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        protected bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName] string propertyName = "",
            Action onChanged = null)
        {
            // An equal value returns false with no event and onChanged not run, so assigning Title
            // its current text raises nothing.
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            // onChanged runs once the field holds the new value but before PropertyChanged fires.
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        public Color GetColorFromResources(string key)
        {
            return (Color)Application.Current.Resources[key];
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
