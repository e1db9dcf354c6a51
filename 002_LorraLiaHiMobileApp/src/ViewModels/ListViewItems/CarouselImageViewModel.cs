/*
 * Exposes one carousel image and its padding for binding; the image lives in a CarouselImageModel,
 * while the padding, which starts at 15, is kept in this view model.
 */
using LorraLia.Hi.MobileApp.Models.ListViewItems;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.ListViewItems
{
    public class CarouselImageViewModel : BaseViewModel
    {
        private CarouselImageModel _model;

        private int _padding;

        public ImageSource ImageSource
        {
            get { return _model.ImageSource; }
            // SetProperty takes the model's ImageSource by ref, so CarouselImageModel must declare
            // it as a field rather than a property.
            set { SetProperty(ref _model.ImageSource, value); }
        }

        public int Padding
        {
            get { return _padding; }
            set { SetProperty(ref _padding, value); }
        }

        public CarouselImageViewModel()
        {
            _model = new CarouselImageModel();

            Padding = 15;
        }
    }
}
