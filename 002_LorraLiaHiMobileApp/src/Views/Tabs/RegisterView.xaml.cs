/*
 * Tab view that builds its own RegisterViewModel as binding context and, on appearing, passes the
 * XAML-named CheckBoxList to the view model for filling.
 */
using LorraLia.Hi.MobileApp.ViewModels.Tabs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Tabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterView : ContentView
    {
        public RegisterViewModel _viewModel;

        public RegisterView()
        {
            InitializeComponent();
            BindingContext = _viewModel = new RegisterViewModel();
        }

        /// <summary>
        /// ContentView has no appearing event, so a host page must call this itself.
        /// </summary>
        public void OnAppearing()
        {
            _viewModel.GetCheckboxList(CheckBoxList);
        }
    }
}
