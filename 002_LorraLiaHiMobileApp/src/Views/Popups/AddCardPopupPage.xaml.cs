/*
 * Popup page for entering a card, with the view model as its binding context. Its handlers copy
 * the checkbox state into that view model and shake the number and name error labels.
 */
using LorraLia.Hi.MobileApp.Services;
using LorraLia.Hi.MobileApp.ViewModels.Popups;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddCardPopupPage : PopupPage
    {
        #region definition
        AddCardPopupViewModel _viewModel;

        // Built by InitializeComponent in AddCardPopupPage.Layout.cs.
        Label NumberErrorText, FirstNameErrorText, LastNameErrorText, MonthErrorText, YearErrorText, CvvCodeErrorText;
        #endregion

        #region constructor
        public AddCardPopupPage()
        {
            InitializeComponent();

            // Assigned after InitializeComponent; the same instance is kept in _viewModel so the
            // handlers can write to it directly.
            BindingContext = _viewModel = new AddCardPopupViewModel();
        }
        #endregion

        #region method
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
        #endregion

        #region event
        private void EntryNoLine_Focused(object sender, FocusEventArgs e)
        {
            var dv = DependencyService.Get<ICommonService>().KeyboardHeight.ToString();
        }

        private void CheckBox_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // e.Value is the checkbox's new checked state.
            _viewModel.CheckBoxIsChecked = e.Value;
        }

        private async void ShakeErrors(object sender, EventArgs e)
        {
            // ShakeLabel is not awaited, so the three labels animate at the same time.
            ShakeLabel(NumberErrorText);
            ShakeLabel(FirstNameErrorText);
            ShakeLabel(LastNameErrorText); 
          
        }
        private async void ShakeLabel(Label label)
        {
            // Five 75 ms rotations (3°, -3°, 3°, -3°, then back to 0) give a 375 ms shake that
            // ends upright.
            uint time = 75;
            int angle = 3;
            await label.RotateTo(angle, time);
            await label.RotateTo(-angle, time);
            await label.RotateTo(angle, time);
            await label.RotateTo(-angle, time);
            await label.RotateTo(0, time);
        }
        #endregion
    }
}
