/*
 * Shows a single image page whose picture the user can zoom with a pinch and move with a pan. The
 * constructor keeps the image path and binds a view model built from the page's Navigation and
 * that path. The pinch handler changes Img.Scale, and the pan handler changes Img.TranslationX and
 * TranslationY. Each pan starts from the offset stored when the last pan finished.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace LorraLia.Hi.MobileApp.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ShowImage: ContentPage
    {
        LorraLia.Hi.MobileApp.ViewModels.Pages.ShowImageViewModel _viewModel;

        public ShowImage(string imagePath)
        {
            InitializeComponent();

            ImagePath = imagePath;

            // The same view model instance becomes the binding context and is also kept in
            // _viewModel.
            BindingContext = _viewModel = new ViewModels.Pages.ShowImageViewModel(Navigation, ImagePath);
        }

        protected override void OnAppearing()
        {
            Menu.OnAppearing(true);

            if (Device.RuntimePlatform == "iOS")
            {
                var insets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // On iOS the padding follows the safe area, except that a top inset of zero or
                // less becomes 20 and the bottom inset is always set to zero.
                if (insets.Top <= 0)
                {
                    insets.Top = 20;
                }
                insets.Bottom = 0;
                Padding = insets;
            }
        }

        public string ImagePath { get; set; }

        double _currentScale = 1,
            currentScale = 1,
            startScale = 1,
                xOffset,
                yOffset;

        /// <summary>
        /// Translation saved when the last pan completed, so the next pan continues from there
        /// instead of from the centre.
        /// </summary>
        double _x, _y;

        void PinchGestureRecognizer_PinchUpdated(System.Object sender, Xamarin.Forms.PinchGestureUpdatedEventArgs e)
        {
            switch (e.Status)
            {
                case GestureStatus.Started:
                    // Store the current scale factor applied to the image,
                    // and anchor the image at the pinch origin.
                    startScale = Img.Scale;
                    Img.AnchorX = e.ScaleOrigin.X;
                    Img.AnchorY = e.ScaleOrigin.Y;
                    break;
                case GestureStatus.Running:
                    // Calculate the scale factor to be applied.
                    _currentScale += (e.Scale - 1) * startScale;
                    // The scale is clamped at 1, so the image never shrinks below its laid-out
                    // size.
                    _currentScale = Math.Max(1, _currentScale);

                    // Apply scale factor
                    Img.Scale = _currentScale;
                    break;
                case GestureStatus.Completed:
                    // Store the translation delta's of the wrapped user interface element.
                    xOffset = Img.TranslationX;
                    yOffset = Img.TranslationY;
                    break;
            }
        }

        void PanGestureRecognizer_PanUpdated(System.Object sender, PanUpdatedEventArgs e)
        {
            switch (e.StatusType)
            {
                case GestureStatus.Started:
                    {
                        Img.TranslationX = _x;
                        Img.TranslationY = _y;
                    }
                    break;
                case GestureStatus.Running:
                    {
                        // Totals are truncated to whole units: with _x 10 and TotalX 25.7,
                        // TranslationX becomes 35.
                        double x = _x + (int)e.TotalX;
                        double y = _y + (int)e.TotalY;
                        Img.TranslationX = x;
                        Img.TranslationY = y;
                        Console.WriteLine($"ID: {e.GestureId} X:{e.TotalX} , Y:{e.TotalY}");
                    }
                    break;
                case GestureStatus.Completed:
                    {
                        // Keeps the final position for the next pan, then raises PanCompleted with
                        // the gesture's sender.
                        _x = Img.TranslationX;
                        _y = Img.TranslationY;
                        PanCompleted?.Invoke(sender, EventArgs.Empty);
                    }
                    break;
            }

        }

        public EventHandler PanCompleted;
    }
}
