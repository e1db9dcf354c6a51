/*
 * Builds the map page's view tree in code: a clustered map overlaid by list and filter buttons, a
 * filter panel, an offer detail card and a menu. Texts, visibility and tap commands come from
 * bindings on the binding context, while styles and colours come from application resources.
 */
namespace LorraLia.Hi.MobileApp.Views {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using System;
    using Xamarin.Forms.GoogleMaps.Clustering;
    using Xamarin.Forms.Internals;
    using LorraLia.Hi.MobileApp.CustomControls;
    using LorraLia.Hi.MobileApp.Views.Controls;
    
    
    /// <summary>
    ///  Strona wyświetlająca mapę raz z punktami ofert sprzedaży biletów
    /// </summary>
    [Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\Pages\\OffersGoogleMapPage.xaml")]
    public partial class OffersGoogleMapPage : global::Xamarin.Forms.ContentPage {
        
        private void InitializeComponent() {
            // Mapa z punktami ofert
            map = new ClusteredMap {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White
            };
            map.SetValue(global::Xamarin.Forms.GoogleMaps.Map.InitialCameraUpdateProperty, new global::Xamarin.Forms.GoogleMaps.Helpers.CameraUpdateConverter().ConvertFromInvariantString("52.68, 17.87, 11"));
            AbsoluteLayout.SetLayoutBounds(map, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(map, AbsoluteLayoutFlags.SizeProportional);

            // Przycisk listy
            var listLabel = new Label {
                Text = "Lista",
                Style = FindResource<Style>("BaseLabelStyle"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.Black
            };
            var listFrame = new Frame {
                BorderColor = Color.WhiteSmoke,
                CornerRadius = 5,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(5),
                Margin = new Thickness(10, 40, 10, 10),
                Content = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(5, 3, 15, 3),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Children = { listLabel }
                }
            };
            listFrame.GestureRecognizers.Add(CreateTapGesture("ViewList"));

            // Zwinięty przycisk filtrów
            var filterToggleLabel = new Label {
                Text = "Filtry",
                Style = FindResource<Style>("BaseLabelStyle"),
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black
            };
            var filterToggleFrame = new Frame {
                BorderColor = Color.WhiteSmoke,
                BackgroundColor = Color.White,
                CornerRadius = 5,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(5),
                Margin = new Thickness(10, 90, 10, 10),
                Content = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(5, 3, 15, 3),
                    Children = { filterToggleLabel }
                }
            };
            filterToggleFrame.SetBinding(Frame.HasShadowProperty, "IsHideFilter");
            filterToggleFrame.GestureRecognizers.Add(CreateTapGesture("ShowFilter"));

            // Panel filtrów
            var filterTitleLabel = new Label {
                Text = "Filtry",
                Style = FindResource<Style>("BaseLabelStyle"),
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.Black
            };

            OfferTypeFilterList = new StackLayout {
                Margin = new Thickness(0, 5),
                Spacing = 0
            };

            var titleEntry = new EntryNoLine {
                Style = FindResource<Style>("EntryStyle"),
                Margin = new Thickness(0)
            };
            titleEntry.SetBinding(Entry.TextProperty, "FilterModel.OfferTitle");
            var titleField = new StackLayout {
                Spacing = 0,
                Children = {
                    titleEntry,
                    new BoxView { Style = FindResource<Style>("StandardEntryLineBoxViewStyle") },
                    new StackLayout {
                        Style = FindResource<Style>("StandardEntryStackLayoutStyle"),
                        Children = {
                            new Label { Style = FindResource<Style>("StandardEntryLabelStyle"), Text = "Nazwa oferty" }
                        }
                    }
                }
            };

            var minPriceEntry = new EntryNoLine {
                Style = FindResource<Style>("EntryStyle"),
                Keyboard = Keyboard.Numeric
            };
            minPriceEntry.SetBinding(Entry.TextProperty, "MinPrice");
            var minPriceField = new StackLayout {
                Spacing = 0,
                Children = {
                    minPriceEntry,
                    new BoxView { Style = FindResource<Style>("StandardEntryLineBoxViewStyle") },
                    new StackLayout {
                        Style = FindResource<Style>("StandardEntryStackLayoutStyle"),
                        Children = {
                            new Label { Style = FindResource<Style>("StandardEntryLabelStyle"), Text = "Cena od" }
                        }
                    }
                }
            };
            FlexLayout.SetGrow(minPriceField, 1f);

            var maxPriceEntry = new EntryNoLine {
                Style = FindResource<Style>("EntryStyle"),
                Keyboard = Keyboard.Numeric
            };
            maxPriceEntry.SetBinding(Entry.TextProperty, "MaxPrice");
            var maxPriceField = new StackLayout {
                Spacing = 0,
                Children = {
                    maxPriceEntry,
                    new BoxView { Style = FindResource<Style>("StandardEntryLineBoxViewStyle") },
                    new StackLayout {
                        Style = FindResource<Style>("StandardEntryStackLayoutStyle"),
                        Children = {
                            new Label { Style = FindResource<Style>("StandardEntryLabelStyle"), Text = "Cena do" }
                        }
                    }
                }
            };
            FlexLayout.SetGrow(maxPriceField, 1f);

            var priceRow = new FlexLayout {
                Children = {
                    minPriceField,
                    new BoxView { WidthRequest = 30 },
                    maxPriceField
                }
            };

            var applyButton = new Button {
                Style = FindResource<Style>("TransparentButtonStyle"),
                Text = "Zastosuj",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 1, 0, 0)
            };
            applyButton.SetBinding(Button.CommandProperty, "SaveFilter");

            var filterFrame = new Frame {
                BorderColor = Color.WhiteSmoke,
                HasShadow = false,
                CornerRadius = 10,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                Padding = new Thickness(5),
                Margin = new Thickness(10, 90, 10, 10),
                Content = new StackLayout {
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(5, 3, 15, 3),
                    Spacing = 0,
                    Children = {
                        filterTitleLabel,
                        new StackLayout {
                            Orientation = StackOrientation.Horizontal,
                            Padding = new Thickness(0, 5, 0, 5),
                            Children = {
                                new StackLayout {
                                    Padding = new Thickness(0),
                                    Spacing = 1,
                                    Children = {
                                        OfferTypeFilterList,
                                        titleField,
                                        priceRow,
                                        applyButton
                                    }
                                }
                            }
                        }
                    }
                }
            };
            filterFrame.SetBinding(VisualElement.IsVisibleProperty, "IsShowFilter");
            filterFrame.GestureRecognizers.Add(CreateTapGesture("ShowFilter"));

            // Szczegóły oferty - cena
            var priceLabel = new Label {
                Style = FindResource<Style>("TitleLabelStyle"),
                TextColor = Color.Black,
                VerticalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                LineHeight = 0
            };
            priceLabel.SetBinding(Label.TextProperty, "OfferListItemDto.OfferListItemDto.Price");
            var currencyLabel = new Label {
                Style = FindResource<Style>("TitleLabelStyle"),
                Text = " PLN",
                VerticalOptions = LayoutOptions.StartAndExpand,
                TextColor = Color.Black,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Center
            };
            var priceBlock = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                WidthRequest = 100,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Children = {
                    new StackLayout {
                        Orientation = StackOrientation.Horizontal,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        Children = { priceLabel, currencyLabel }
                    }
                }
            };

            // Szczegóły oferty - sprzedane bilety
            var soldProgress = new ProgressBar {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ProgressColor = FindResource<Color>("PinkColor"),
                Margin = new Thickness(0)
            };
            soldProgress.SetBinding(ProgressBar.ProgressProperty, "OfferListItemDto.SoldPercent");
            var soldTicketsLabel = new Label {
                Style = FindResource<Style>("BaseLabelStyle"),
                TextColor = FindResource<Color>("PinkColor"),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Center
            };
            soldTicketsLabel.SetBinding(Label.TextProperty, "OfferListItemDto.OfferListItemDto.SoldTickets");
            var maxTicketsLabel = new Label {
                Style = FindResource<Style>("BaseLabelStyle"),
                TextColor = FindResource<Color>("BlackColor"),
                HorizontalOptions = LayoutOptions.End
            };
            maxTicketsLabel.SetBinding(Label.TextProperty, "OfferListItemDto.OfferListItemDto.MaxTickets");
            var ticketsBlock = new StackLayout {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Padding = new Thickness(0),
                Margin = new Thickness(0, -10, 0, 0),
                Children = {
                    new Image { Source = "people.png", HeightRequest = 15, Margin = new Thickness(10) },
                    new StackLayout {
                        Spacing = 0,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Margin = new Thickness(0, 0, 0, 0),
                        Padding = new Thickness(0),
                        Children = {
                            new Frame {
                                CornerRadius = 2,
                                Padding = new Thickness(0),
                                Margin = new Thickness(0),
                                HeightRequest = 4,
                                HasShadow = false,
                                Content = soldProgress
                            },
                            new StackLayout {
                                Orientation = StackOrientation.Horizontal,
                                Padding = new Thickness(10, 0, 10, 0),
                                Children = { soldTicketsLabel, maxTicketsLabel }
                            }
                        }
                    }
                }
            };

            // Szczegóły oferty - zamknięcie i oceny
            var closeButton = new StackLayout {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 40,
                Children = {
                    new Image {
                        Source = "map_closePopup.png",
                        IsAnimationPlaying = false,
                        HeightRequest = 10,
                        HorizontalOptions = LayoutOptions.Center,
                        Aspect = Aspect.AspectFit,
                        VerticalOptions = LayoutOptions.CenterAndExpand
                    }
                }
            };
            closeButton.GestureRecognizers.Add(CreateTapGesture("ClocePopUp"));

            var positiveRateLabel = new Label {
                HorizontalTextAlignment = TextAlignment.Center,
                Style = FindResource<Style>("BaseLabelStyle"),
                TextColor = FindResource<Color>("DarkGrayColor")
            };
            positiveRateLabel.SetBinding(Label.TextProperty, "OfferListItemDto.OfferListItemDto.PositiveRate");
            var negativeRateLabel = new Label {
                HorizontalTextAlignment = TextAlignment.Center,
                Style = FindResource<Style>("BaseLabelStyle"),
                TextColor = FindResource<Color>("DarkGrayColor")
            };
            negativeRateLabel.SetBinding(Label.TextProperty, "OfferListItemDto.OfferListItemDto.NegativeRate");

            var ratesBlock = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                Children = {
                    closeButton,
                    new StackLayout {
                        Orientation = StackOrientation.Vertical,
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        Margin = new Thickness(15, 0, 0, 0),
                        Children = {
                            new Image { Source = "like_icon.png", HeightRequest = 25 },
                            positiveRateLabel
                        }
                    },
                    new StackLayout {
                        Orientation = StackOrientation.Vertical,
                        HorizontalOptions = LayoutOptions.End,
                        Children = {
                            new Image { Source = "unlike_icon.png", HeightRequest = 25 },
                            negativeRateLabel
                        }
                    }
                }
            };

            var offerHeader = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0),
                Children = {
                    new StackLayout {
                        Spacing = 0,
                        Children = { priceBlock, ticketsBlock }
                    },
                    new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand },
                    ratesBlock
                }
            };

            // Szczegóły oferty - nawigacja i opis
            var prevButton = new StackLayout {
                WidthRequest = 20,
                Padding = new Thickness(10),
                Children = {
                    new Image { Source = "lewo.png", WidthRequest = 10, VerticalOptions = LayoutOptions.CenterAndExpand }
                }
            };
            prevButton.GestureRecognizers.Add(CreateTapGesture("PrevOffer"));

            var nameLabel = new Label {
                Style = FindResource<Style>("TitleLabelStyle"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Black
            };
            nameLabel.SetBinding(Label.TextProperty, "OfferListItemDto.OfferListItemDto.Name");

            var dateLabel = new Label {
                Style = FindResource<Style>("BaseLabelStyle"),
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            dateLabel.SetBinding(Label.TextProperty, new Binding("OfferListItemDto.OfferListItemDto.StampFrom", stringFormat: "{0:dd MMMM yyyy, HH:mm}"));

            var cityLabel = new Label {
                Style = FindResource<Style>("BaseLabelStyle"),
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 0, 20, 0)
            };
            cityLabel.SetBinding(Label.TextProperty, "OfferListItemDto.OfferListItemDto.City");

            var rangeLabel = new Label {
                Style = FindResource<Style>("BaseLabelStyle"),
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 0, 3, 0)
            };
            rangeLabel.SetBinding(Label.TextProperty, "Range");

            var rangeUnitLabel = new Label {
                Style = FindResource<Style>("BaseLabelStyle"),
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            rangeUnitLabel.SetBinding(Label.TextProperty, "RangeUnit");

            var offerDescription = new StackLayout {
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Children = {
                    nameLabel,
                    dateLabel,
                    new StackLayout {
                        Margin = new Thickness(0),
                        Padding = new Thickness(0),
                        Spacing = 0,
                        Orientation = StackOrientation.Horizontal,
                        HorizontalOptions = LayoutOptions.Center,
                        Children = { cityLabel, rangeLabel, rangeUnitLabel }
                    }
                }
            };

            var nextButton = new StackLayout {
                WidthRequest = 20,
                Padding = new Thickness(10),
                Children = {
                    new Image { Source = "prawo.png", WidthRequest = 10, VerticalOptions = LayoutOptions.CenterAndExpand }
                }
            };
            nextButton.GestureRecognizers.Add(CreateTapGesture("NextOffer"));

            var offerContent = new StackLayout {
                Spacing = 0,
                Padding = new Thickness(0),
                Children = {
                    offerHeader,
                    new StackLayout {
                        Orientation = StackOrientation.Horizontal,
                        Children = { prevButton, offerDescription, nextButton }
                    }
                }
            };
            offerContent.GestureRecognizers.Add(CreateTapGesture("ShowOffer"));

            var offerFrame = new Frame {
                BorderColor = Color.WhiteSmoke,
                HeightRequest = 200,
                Margin = new Thickness(15, 30, 15, 5),
                CornerRadius = 5,
                VerticalOptions = LayoutOptions.End,
                Padding = new Thickness(10),
                Content = offerContent
            };
            AbsoluteLayout.SetLayoutBounds(offerFrame, new Rectangle(1, 1, 1, 1));
            AbsoluteLayout.SetLayoutFlags(offerFrame, AbsoluteLayoutFlags.SizeProportional);

            // Szczegóły oferty - ikona i sprzedawca
            var offerIcon = new Image {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Aspect = Aspect.AspectFill
            };
            offerIcon.SetBinding(Image.SourceProperty, "Icon");
            offerIcon.GestureRecognizers.Add(CreateTapGesture("ShowOffer"));

            var userNameLabel = new Label {
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            userNameLabel.SetBinding(Label.TextProperty, "OfferListItemDto.OfferListItemDto.UserName");

            var iconBlock = new StackLayout {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                Children = {
                    new Frame {
                        HeightRequest = 100,
                        WidthRequest = 100,
                        HorizontalOptions = LayoutOptions.Center,
                        Padding = new Thickness(0),
                        CornerRadius = 10,
                        Content = offerIcon
                    },
                    userNameLabel
                }
            };
            AbsoluteLayout.SetLayoutBounds(iconBlock, new Rectangle(0.5, 0, 0.4, 0.5));
            AbsoluteLayout.SetLayoutFlags(iconBlock, AbsoluteLayoutFlags.All);

            OfferDetail = new AbsoluteLayout {
                HeightRequest = 200,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 0, 60),
                Children = { offerFrame, iconBlock }
            };
            AbsoluteLayout.SetLayoutBounds(OfferDetail, new Rectangle(0, 1, 1, 1));
            AbsoluteLayout.SetLayoutFlags(OfferDetail, AbsoluteLayoutFlags.SizeProportional);

            // Menu
            Menu = new MenuButton {
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(5, 5, 5, 30)
            };
            AbsoluteLayout.SetLayoutBounds(Menu, new Rectangle(1, 1, 1, 1));
            AbsoluteLayout.SetLayoutFlags(Menu, AbsoluteLayoutFlags.SizeProportional);

            var rootLayout = new AbsoluteLayout {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0),
                Children = {
                    map,
                    listFrame,
                    filterToggleFrame,
                    filterFrame,
                    OfferDetail,
                    Menu
                }
            };

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            RegisterElement(nameScope, "map", map);
            RegisterElement(nameScope, "OfferTypeFilterList", OfferTypeFilterList);
            RegisterElement(nameScope, "OfferDetail", OfferDetail);
            RegisterElement(nameScope, "Menu", Menu);

            NavigationPage.SetHasNavigationBar(this, false);
            Content = new StackLayout {
                Children = { rootLayout }
            };
        }

        private static void RegisterElement(INameScope nameScope, string name, Element element) {
            nameScope.RegisterName(name, element);
            // An existing StyleId is kept, so the registered name only fills an unset one.
            if (element.StyleId == null) {
                element.StyleId = name;
            }
        }

        private static TapGestureRecognizer CreateTapGesture(string commandPath) {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            return tap;
        }

        private static T FindResource<T>(string key) {
            // With no current application or a missing key this returns default(T), null for a
            // Style, and a stored value of another type makes the cast throw.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object value)) {
                return (T)value;
            }
            return default(T);
        }
    }
}
