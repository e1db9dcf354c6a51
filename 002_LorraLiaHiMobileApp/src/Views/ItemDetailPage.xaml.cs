/*
 * Shows one offer item: the constructor builds the page's XAML layout, then makes the given view
 * model the source for its bindings.
 */
using System.ComponentModel;
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.ViewModels.Pages;

namespace LorraLia.Hi.MobileApp.Views
{
    [DesignTimeVisible(false)]
    public partial class ItemDetailPage : ContentPage
    {
        readonly OfferItemViewModel viewModel;

        public ItemDetailPage(OfferItemViewModel viewModel)
        {
            InitializeComponent();

            // The same instance is kept in the field and used as the binding source.
            BindingContext = this.viewModel = viewModel;
        }
    }
}
