using LorraLia.Hi.MobileApp.CustomControls;
using LorraLia.Hi.MobileApp.ViewModels;
using LorraLia.Hi.MobileApp.Views.Controls;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Views
{
    public partial class OffersListPage : ContentPage
    {
        // Out of the build: OffersListPage.xaml.cs holds this field again.
#if false
        private OffersListViewModel _viewModel;
#endif
        private bool _regenerate;
        public bool IsAccept { get; set; }

        private AbsoluteLayout ListViewLayout;
        private ListView ItemsListView;
        private MenuButton Menu;
        private StackLayout OptionsStackLayout;
        private LogoHi LogoHi;
        private StackLayout OfferTypeFilterList;
        private CheckBoxView AutoAccept;
        private CheckBoxView OwnAlcohol;
        private CheckBoxView Adult;

        // Out of the build: it calls an OffersListViewModel(bool) constructor that this project
        // does not have; OffersListPage.xaml.cs builds the page with the view model it has.
#if false
        public OffersListPage(bool isAccept = false)
        {
            InitializeComponent();

            // The view model is kept in a field so OnAppearing can set IsAccept and run its load
            // command.
            BindingContext = _viewModel = new OffersListViewModel(isAccept);
            IsAccept = isAccept;
        }
#endif

        private void InitializeComponent()
        {
            NavigationPage.SetHasNavigationBar(this, false);

            // lista ofert
            ItemsListView = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HasUnevenRows = true,
                IsPullToRefreshEnabled = true,
                SeparatorVisibility = SeparatorVisibility.None,
                BackgroundColor = Color.White,
                ItemTemplate = new DataTemplate(CreateOfferCell),
                Header = new StackLayout { HeightRequest = 120 },
                Footer = new StackLayout { HeightRequest = 200 }
            };
            AbsoluteLayout.SetLayoutBounds(ItemsListView, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(ItemsListView, AbsoluteLayoutFlags.SizeProportional);
            ItemsListView.SetBinding(ListView.ItemsSourceProperty, "Items");
            ItemsListView.SetBinding(ListView.RefreshCommandProperty, "LoadItemsCommand");
            ItemsListView.SetBinding(ListView.IsRefreshingProperty, "IsBusy", BindingMode.OneWay);
            ItemsListView.ItemSelected += OnItemSelected;

            Menu = new MenuButton
            {
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(5, 5, 5, 20)
            };
            AbsoluteLayout.SetLayoutBounds(Menu, new Rectangle(1, 1, 1, 1));
            AbsoluteLayout.SetLayoutFlags(Menu, AbsoluteLayoutFlags.SizeProportional);

            ListViewLayout = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0),
                Children = { ItemsListView, Menu }
            };

            // nagłówek z tytułem, mapą i filtrami
            LogoHi = new LogoHi();

            var titleLabel = new Label
            {
                Text = "Wydarzenia",
                Style = FindResource<Style>("TitleLabelStyle"),
                TextColor = Color.Black,
                FontSize = 22,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(10, 0, 0, 0)
            };

            var mapFrame = new Frame
            {
                HasShadow = true,
                BorderColor = Color.WhiteSmoke,
                CornerRadius = 10,
                HorizontalOptions = LayoutOptions.End,
                Padding = new Thickness(5),
                Margin = new Thickness(5),
                WidthRequest = 60,
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(5, 3, 5, 3),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Children =
                    {
                        new Label
                        {
                            Text = "Mapa",
                            Style = FindResource<Style>("BaseLabelStyle"),
                            TextColor = FindResource<Color>("BlackColor"),
                            VerticalOptions = LayoutOptions.Center,
                            HorizontalOptions = LayoutOptions.CenterAndExpand
                        }
                    }
                }
            };
            var mapTap = new TapGestureRecognizer();
            mapTap.SetBinding(TapGestureRecognizer.CommandProperty, "ViewMapCommand");
            mapFrame.GestureRecognizers.Add(mapTap);

            var filterFrame = new Frame
            {
                HasShadow = true,
                CornerRadius = 10,
                HorizontalOptions = LayoutOptions.End,
                Padding = new Thickness(5),
                Margin = new Thickness(5, 5, 20, 5),
                WidthRequest = 60,
                BackgroundColor = Color.White,
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(5, 3, 5, 3),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    BackgroundColor = Color.White,
                    Children =
                    {
                        new Label
                        {
                            Text = "Filtry",
                            Style = FindResource<Style>("BaseLabelStyle"),
                            VerticalOptions = LayoutOptions.Center,
                            TextColor = FindResource<Color>("BlackColor"),
                            HorizontalOptions = LayoutOptions.CenterAndExpand
                        }
                    }
                }
            };
            filterFrame.SetBinding(Frame.BorderColorProperty, "ShowFilterBorder");
            var filterTap = new TapGestureRecognizer();
            filterTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowFilterCommand");
            filterFrame.GestureRecognizers.Add(filterTap);

            var headerLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { titleLabel, mapFrame, filterFrame }
            };

            // panel filtrów
            OfferTypeFilterList = new StackLayout { Orientation = StackOrientation.Horizontal };

            var titleEntry = new EntryNoLine { Style = FindResource<Style>("EntryStyle") };
            titleEntry.SetBinding(Entry.TextProperty, "OfferTitle");

            var minPriceEntry = new EntryNoLine
            {
                Style = FindResource<Style>("EntryStyle"),
                HorizontalTextAlignment = TextAlignment.End,
                Keyboard = Keyboard.Numeric
            };
            minPriceEntry.SetBinding(Entry.TextProperty, "MinPrice");

            var maxPriceEntry = new EntryNoLine
            {
                Style = FindResource<Style>("EntryStyle"),
                HorizontalTextAlignment = TextAlignment.End,
                Keyboard = Keyboard.Numeric
            };
            maxPriceEntry.SetBinding(Entry.TextProperty, "MaxPrice");

            var offerTitleColumn = CreateEntryColumn(titleEntry, "Nazwa oferty");
            FlexLayout.SetGrow(offerTitleColumn, 1);
            offerTitleColumn.Margin = new Thickness(0, 0, 10, 0);
            offerTitleColumn.HorizontalOptions = LayoutOptions.FillAndExpand;

            var entriesLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0),
                Children =
                {
                    offerTitleColumn,
                    CreateEntryColumn(minPriceEntry, "Cena od"),
                    CreateEntryColumn(maxPriceEntry, "Cena do")
                }
            };

            AutoAccept = new CheckBoxView();
            OwnAlcohol = new CheckBoxView();
            Adult = new CheckBoxView();

            var closeButton = new Button
            {
                Style = FindResource<Style>("TransparentButtonStyle"),
                Text = "Zamknij",
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 1, 0, 0),
                Padding = new Thickness(0)
            };
            closeButton.SetBinding(Button.CommandProperty, "ShowFilterCommand");

            var filterPanel = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    new Frame
                    {
                        BorderColor = Color.WhiteSmoke,
                        HasShadow = false,
                        CornerRadius = 10,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Padding = new Thickness(5),
                        Margin = new Thickness(5, 0, 5, 0),
                        BackgroundColor = Color.White,
                        Content = new StackLayout
                        {
                            Orientation = StackOrientation.Vertical,
                            Margin = new Thickness(0),
                            Spacing = 0,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Children =
                            {
                                new ScrollView
                                {
                                    Orientation = ScrollOrientation.Horizontal,
                                    HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                                    Content = OfferTypeFilterList
                                },
                                new StackLayout
                                {
                                    Orientation = StackOrientation.Vertical,
                                    Padding = new Thickness(0),
                                    Margin = new Thickness(0),
                                    Spacing = 1,
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    Children =
                                    {
                                        entriesLayout,
                                        new StackLayout
                                        {
                                            Orientation = StackOrientation.Horizontal,
                                            Padding = new Thickness(0),
                                            Margin = new Thickness(0),
                                            Children = { AutoAccept, OwnAlcohol }
                                        },
                                        new StackLayout
                                        {
                                            Orientation = StackOrientation.Horizontal,
                                            Padding = new Thickness(0),
                                            Margin = new Thickness(0),
                                            Children = { Adult }
                                        },
                                        closeButton
                                    }
                                }
                            }
                        }
                    }
                }
            };
            filterPanel.SetBinding(VisualElement.IsVisibleProperty, "IsShowFilter");
            var filterSwipe = new SwipeGestureRecognizer { Direction = SwipeDirection.Up };
            filterSwipe.SetBinding(SwipeGestureRecognizer.CommandProperty, "ShowFilterCommand");
            filterPanel.GestureRecognizers.Add(filterSwipe);

            OptionsStackLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                Spacing = 0,
                BackgroundColor = Color.White,
                Children = { LogoHi, headerLayout, filterPanel }
            };

            Content = new Grid
            {
                Children = { ListViewLayout, OptionsStackLayout }
            };
        }

        private static StackLayout CreateEntryColumn(EntryNoLine entry, string caption)
        {
            return new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    entry,
                    new BoxView { Style = FindResource<Style>("StandardEntryLineBoxViewStyle") },
                    new StackLayout
                    {
                        Style = FindResource<Style>("StandardEntryStackLayoutStyle"),
                        Children =
                        {
                            new Label
                            {
                                Style = FindResource<Style>("BaseLabelStyle"),
                                TextColor = FindResource<Color>("BlackColor"),
                                Text = caption
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Throws if the key is absent from application resources or holds another type.
        /// </summary>
        private static T FindResource<T>(string key)
        {
            return (T)Application.Current.Resources[key];
        }

        // Out of the build: OffersListPage.xaml.cs holds OnAppearing again, and this one sets an
        // IsAccept that the view model does not have.
#if false
        protected override async void OnAppearing()
        {
            //- przy powrocie z detali wydarzenia nie odświeżaj listy
            if (_regenerate)
            {
                // Cleared here so only the one return right after an offer's details page is
                // skipped; the next appearance animates and reloads again.
                _regenerate = false;

                return;
            }

            // animacja pojawienia się listy
            ListViewLayout.TranslationX = 300;
            // The list starts 300 units right of its place and slides back; the reload waits for
            // the slide to finish.
            await ListViewLayout.TranslateTo(0, 0);

            // Copied before loading so the load command runs with the page's current IsAccept.
            _viewModel.IsAccept = IsAccept;
            _viewModel.LoadItemsCommand.Execute(null);

            base.OnAppearing();
        }
#endif

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width > height)
            {
                Menu.TranslationX = 60;
                // In landscape the list takes half the width less 10; at width 800 that is 395.
                ItemsListView.WidthRequest = (width - 10) / 2;

                // Logo is a square one sixth of the width, e.g. 800 gives 133.3.
                LogoHi.WidthRequest = width / 6;
                LogoHi.HeightRequest = width / 6;

                OfferTypeFilterList.WidthRequest = width / 12;
            }
            else
            {
                ItemsListView.WidthRequest = width - 10;
            }
        }

        // Out of the build: ItemDetailPage's only constructor takes the offer's view model.
#if false
        async void AddItem_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ItemDetailPage());
        }
#endif

        // Out of the build: OffersListPage.xaml.cs holds OnItemSelected again, and this one opens
        // an OfferDetailPage of an Offer, which this project does not have.
#if false
        void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            if (!(args.SelectedItem is Offer item))
            {
                return;
            }

            // Set before navigating so OnAppearing skips the reload and slide-in when this page
            // shows again after the details page.
            _regenerate = true;
            Navigation.PushAsync(new OfferDetailPage(item.Guid) { BindingContext = item });

            // Clearing the selection lets the same offer be tapped again; the ItemSelected this
            // raises carries null and is ignored above.
            ItemsListView.SelectedItem = null;
        }
#endif

        private async Task Select()
        {
            await Navigation.PopAsync();
        }

        private async Task Cancel()
        {
            await Menu.TranslateTo(0, 60);
        }
    }
}
