/*
 * ContentView that hands its date, time and dresscode pickers and its five offer-type radio
 * buttons to an OfferDataViewModel, which is also its binding context. Init and Save are forwarded
 * to that model. A radio button becoming checked sends its Value to SelectOfferTypeCommand.
 */
using System.Collections.Generic;
using LorraLia.Hi.MobileApp.ViewModels.Pages;
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferDataView : ContentView
    {
        private OfferDataViewModel _viewModel;

        public OfferDataView()
        {
            InitializeComponent();
            // The radio buttons are indexed by offer type id (0..4).
            var offerTypes = new List<RadioButton> { OfferType0, OfferType1, OfferType2, OfferType3, OfferType4 };
            BindingContext = _viewModel = new OfferDataViewModel(StartDatePicker, EndDatePicker, StartTimePicker, EndTimePicker, DresscodePicker, offerTypes);
        }

        public void Init(long offerId, OfferEditViewModel offerEditViewModel)
        {
            _viewModel.Init(offerId, offerEditViewModel);
        }

        public void Save()
        {
            _viewModel.Save();
        }

        private void OfferType_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // CheckedChanged also fires for the button being unchecked; only the newly checked one
            // runs the command, so switching type executes it once.
            if (e.Value)
                _viewModel.SelectOfferTypeCommand.Execute(((RadioButton)sender).Value);
        }
    }
}
