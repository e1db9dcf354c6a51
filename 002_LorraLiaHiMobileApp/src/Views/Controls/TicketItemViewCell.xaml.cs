using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Controls
{
    /// <summary>
    /// A guest's ticket row on ManageOfferPage; bound to a TicketItemViewModel.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TicketItemViewCell : ViewCell
    {
        public TicketItemViewCell()
        {
            InitializeComponent();
        }
    }
}
