/*
 * Shows one offer as a Xamarin.Forms view bound to a BaseOfferViewModel, built from an offer DTO
 * either in the constructor or later through Init.
 */
using LorraLia.Hi.MobileApp.ViewModels.Controls;
using LorraLia.Hi.WebService.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Hi.MobileApp.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseOfferView : ContentView
    {
        public long offerId;
        private BaseOfferViewModel _viewModel;
        public BaseOfferView(OfferBasicDto dto,bool withImage)
		{
			InitializeComponent();
            offerId = dto.Id.Value;
            BindingContext = _viewModel= new BaseOfferViewModel(dto,withImage,this.Navigation);
        }

        public BaseOfferView()
        {
            InitializeComponent();
            // Zero stands for no offer until Init is called.
            offerId = 0;
            BindingContext = _viewModel = new BaseOfferViewModel();
        }

        public void Init(OfferBasicDto dto, bool withImage)
        {
            // Init swaps in a new view model and binding context, so bound controls show the new
            // offer.
            offerId = dto.Id.Value;
            BindingContext = _viewModel = new BaseOfferViewModel(dto, withImage, this.Navigation);

        }
    }
}
