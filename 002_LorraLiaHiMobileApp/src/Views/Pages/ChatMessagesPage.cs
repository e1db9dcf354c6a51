/*
 * Code-behind for a chat messages page that hands its XAML-built controls to an injected view
 * model and binds to it, so the view model drives the list, scrolling and input. On appearing it
 * sets iOS safe-area padding, then has the view model load messages; control events are forwarded
 * to view model methods.
 */
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatMessagesPage : ContentPage
    {
        #region Props
        public ChatMessagesViewModel Model { get; set; }
        #endregion

        public ChatMessagesPage(ChatMessagesViewModel chatMessagesViewModel)
        {
            // Must run before the assignments below, since the named controls only exist after it.
            InitializeComponent();

            Model = chatMessagesViewModel;
            Model.ListView = StackLayoutList;
            Model.ListScrollView = ScrollList;
            // An editor already set on the view model is kept rather than replaced.
            if (Model.EditorXF == null)
            {
                Model.EditorXF = InputText;
            }
            BindingContext = Model;
        }

        #region Events

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            {
                var safeInsets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                // With a zero top inset, a fixed top padding of 20 is used instead.
                if (safeInsets.Top<=0)
                {
                    safeInsets.Top = 20;
                }
                // Bottom inset is dropped, so content reaches the bottom edge.
                safeInsets.Bottom = 0;
                Padding = safeInsets;
            }

            // Runs on every appearance, after the padding is set.
            Model.InitMyChatMessages();
        }



        void Button_Clicked(object sender, EventArgs e)
        {
        }

        private void ItemsListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            Model.ItemAppearing(sender, e);
        }
        

        private void InputText_Focused(object sender, FocusEventArgs e)
        {
            Model.ScrollToDown();
        }

        private void InputText_SizeChanged(object sender, EventArgs e)
        {

        }

        private void ScrollList_Scrolled(object sender, ScrolledEventArgs e)
        {
            if (e.ScrollY < 0)
            {
                e.ToString();
            }
        }

        private void CheckBox_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // The new checked value is not passed on.
            Model.CheckBoxMuteClick();
        }

        #endregion
    }
}
