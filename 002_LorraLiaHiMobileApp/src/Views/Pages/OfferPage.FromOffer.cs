/*
 * Builds the offer detail page: the constructor sets up both carousel templates, configures the
 * map, binds the shared offer view model and, when an offer is given, places map pins and starts
 * loading the offer's users and images. The templates are code-built views bound by property name
 * to each carousel item. Loading runs in the background after the constructor returns, so the
 * carousels fill in later.
 */
using LorraLia.Hi.MobileApp.Models;
using LorraLia.Hi.MobileApp.POCO;
using LorraLia.Hi.MobileApp.Service;
using LorraLia.Hi.MobileApp.ViewModels;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;
using Map = Xamarin.Forms.GoogleMaps.Map;

namespace LorraLia.Hi.MobileApp.Views.Pages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferPage : ContentPage
    {

        /// <summary>
        /// Taken from BindingContexts.OfferBindingContext, so every OfferPage shares the same view
        /// model rather than creating its own.
        /// </summary>
        private OfferViewModel viewModel;

        /// <summary>
        /// Set only when a non-null offer is passed; LoadOffersAsync reads its ID.
        /// </summary>
        private Offer offer;
        public OfferPage(Offer offer)
        {
            InitializeComponent();

            // Templates are assigned before any ItemsSource, so items render with them from the
            // start.
            UserCarousel.ItemTemplate = CreateUserTemplate();
            ImageCarousel.ItemTemplate = CreateImageTemplate();

            mapView.MapType = MapType.Normal;
            mapView.MyLocationEnabled = true;
            mapView.UiSettings.MyLocationButtonEnabled = true;
            mapView.UiSettings.ZoomControlsEnabled = false;

            this.BindingContext = viewModel = BindingContexts.OfferBindingContext;
            // With a null offer the map gets no pins, LoadOffersAsync never runs and both
            // carousels stay empty.
            if (offer != null)
            {
                this.offer = offer;

                var pinsList = new List<Pin>();
                // Pin positions and labels come from the view model's offerLocations, not from the
                // offer argument.
                foreach (var mapPin in viewModel.offerLocations())
                {
                    pinsList.Add(
                        new Pin {
                            Position = mapPin.Position,
                            Label = mapPin.Label
                        });
                }

                mapView.Pins.ItemsSource= pinsList;

                // The task is discarded, so the constructor neither waits for it nor observes
                // exceptions it throws.
                _ = LoadOffersAsync();
            }
        }

        private static DataTemplate CreateUserTemplate()
        {
            return new DataTemplate(() =>
            {
                var userImage = new Image
                {
                    Aspect = Aspect.AspectFill,
                    HeightRequest = 80,
                    WidthRequest = 80,
                    Margin = new Thickness(0)
                };
                userImage.SetBinding(Image.SourceProperty, "UserImage");

                // A corner radius of 40 on an 80 by 80 frame with clipping gives a round avatar.
                var imageFrame = new Frame
                {
                    CornerRadius = 40,
                    HeightRequest = 80,
                    WidthRequest = 80,
                    MinimumHeightRequest = 80,
                    MinimumWidthRequest = 80,
                    HasShadow = false,
                    Padding = new Thickness(0),
                    IsClippedToBounds = true,
                    Content = userImage
                };

                var layout = new StackLayout
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(0),
                    HeightRequest = 80,
                    WidthRequest = 80,
                    MinimumHeightRequest = 80,
                    MinimumWidthRequest = 80
                };
                layout.Children.Add(imageFrame);
                return layout;
            });
        }

        private static DataTemplate CreateImageTemplate()
        {
            return new DataTemplate(() =>
            {
                var image = new Image
                {
                    Aspect = Aspect.Fill
                };
                image.SetBinding(Image.SourceProperty, "ImageSource");

                var imageFrame = new Frame
                {
                    CornerRadius = 10,
                    Padding = new Thickness(0),
                    Content = image
                };

                var outerFrame = new Frame
                {
                    BackgroundColor = (Color)Application.Current.Resources["FullTransparent"],
                    Content = imageFrame
                };
                // Each item's padding comes from its own Padding property instead of a fixed
                // value.
                outerFrame.SetBinding(Layout.PaddingProperty, "Padding");
                return outerFrame;
            });
        }

        private async Task LoadOffersAsync() {
            // Each carousel is filled from a separate GetByID request with the token headers;
            // users are assigned before the images request starts.
            UserCarousel.ItemsSource = (await DataStore.GetByID<Offer>(offer.ID, Token.Headers)).Users;
            ImageCarousel.ItemsSource = (await DataStore.GetByID<Offer>(offer.ID, Token.Headers)).Images;
        }
    }
}
