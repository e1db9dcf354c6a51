/*
 * Two view models back the recommendation screens: RecommendationViewModel supplies fixed texts
 * and a QR value built from the current user's id, while RecommendedViewModel loads who
 * recommended the user and whom the user has recommended. RecommendedViewModel starts its load
 * from its own constructor. It fills RecommendedBy and its image through property-change
 * notifications. It builds the recommended-to list directly as views inside a StackLayout that the
 * page hands in. Both kinds of person view lead to UserProfilePage, through UserProfileCommand or
 * through a tap on an icon in the list.
 */
namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using LorraLia.Hi.MobileApp.Utils;
    using LorraLia.Hi.MobileApp.ViewModels.Controls;
    using LorraLia.Hi.MobileApp.Views.Pages;
    using LorraLia.Hi.WebService.Models;
    using Xamarin.Forms;

    public class RecommendationViewModel : BaseViewModel
    {
        /// <summary>
        /// Encodes the current user's id into the scanned link, with the prefix the recommender
        /// scanner accepts, so App.MainRoot.CurrentUser must be set before this is read.
        /// </summary>
        public string QrValue => $"offers.example/Apps/{App.MainRoot.CurrentUser.UserId}";

        public string BigText => "Poleć aplikację swoim znajomym i zyskaj $$$";

        /// <summary>
        /// SmallText1 and SmallText2 are the two halves of one sentence, kept as separate
        /// properties.
        /// </summary>
        public string SmallText1 => "Gdy Twój znajomy zeskanuje u siebie po rejestracji ten";

        public string SmallText2 => "kod...? bedziesz miał z tego korzyści??";

        public RecommendationViewModel()
        {
            this.Title = "Polecanie";
        }
    }

    public class RecommendedViewModel : BaseViewModel
    {
        /// <summary>
        /// The page passes this container in, and SetRecommendedToList clears and refills its
        /// children, so anything else placed in it is removed.
        /// </summary>
        public StackLayout RecommendedToStackLayout;

        private List<UserBasicDto> _recommendedTo;

        /// <summary>
        /// This is a plain auto-property with no change notification, so SetRecommendedBy raises
        /// PropertyChanged for it after the icon has loaded.
        /// </summary>
        public UserBasicDto RecommendedBy { get; set; }

        public string PersonWhoRecommendYou => "Osoba, która poleciła tobie:";

        public string YouRecommend => "Ty poleciłeś:";

        public ImageSource RecommendedByImage { get; set; }

        /// <summary>
        /// This is empty when nobody recommended the user; otherwise it joins the nick and the
        /// value GetAge returns for BirthDate with a comma, so a nick Ala and an age of 25 give
        /// "Ala, 25".
        /// </summary>
        public string RecommendedByNick => RecommendedBy != null
                                               ? $"{RecommendedBy.Nick}, {RecommendedBy.BirthDate.GetAge()}"
                                               : "";

        public ICommand UserProfileCommand { get; private set; }

        public RecommendedViewModel(StackLayout recommendedToStackLayout, INavigation navigation)
        {
            this.Title = "Polecone";
            this.RecommendedToStackLayout = recommendedToStackLayout;
            this.Navigation = navigation;
            // The user id comes in as the command parameter, and the command pushes that user's
            // profile page.
            this.UserProfileCommand = new Command<long>(async id =>
            {
                await this.Navigation.PushAsync(new UserProfilePage(id));
            });

            // Init is async void and is not awaited, so the constructor returns before any data
            // arrives and the view fills in later.
            this.Init();
        }

        public async void Init()
        {
            GetRecommendationResponse response = await App.MainRoot.HiClient.GetRecommendation(
                App.MainRoot.CurrentUser,
                App.MainRoot.DeviceStruct);

            // When CheckResponse reports a failure, nothing is set: RecommendedBy stays null and
            // the list container is left untouched.
            if (!await App.MainRoot.CheckResponse(response.ErrorInfo, null))
            {
                return;
            }

            this.RecommendedBy = response.RecommendedBy;
            this._recommendedTo = response.RecommendedTo.ToList();
            
            // The image and nick are set up only when someone recommended this user, but the list
            // is built in either case, so an empty RecommendedTo still gets its single top
            // divider.
            if (this.RecommendedBy != null)
            {
                this.SetRecommendedBy();
            }

            this.SetRecommendedToList();
        }

        private async void SetRecommendedBy()
        {
            ImageSource imageSource =
                await App.MainRoot.GetUserIcon(this.RecommendedBy.Id.Value);

            this.RecommendedByImage = imageSource;
            // All three notifications are raised together after the image arrives, so the bound
            // person, picture and nick update at once.
            this.OnPropertyChanged(nameof(this.RecommendedBy));
            this.OnPropertyChanged(nameof(this.RecommendedByImage));
            this.OnPropertyChanged(nameof(this.RecommendedByNick));
        }

        private async void SetRecommendedToList()
        {
            // The layout is rebuilt from scratch on each call: one divider first, then a row and a
            // divider for each person, so two people give five children.
            this.RecommendedToStackLayout.Children.Clear();

            this.RecommendedToStackLayout.Children.Add(new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = this.GetColorFromResources("GrayColor")
            });

            foreach (UserBasicDto item in this._recommendedTo)
            {
                StackLayout recommendedPerson = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 40,
                    Margin = new Thickness(40, 10)
                };

                ImageCircle icon = new ImageCircle
                {
                    Source = await App.MainRoot.GetUserIcon(item.Id.Value),
                    WidthRequest = 30,
                    HeightRequest = 30,
                    Aspect = Aspect.AspectFill,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };

                // Each tap opens the profile of the item from its own loop pass, because a foreach
                // variable is fresh on each iteration.
                icon.GestureRecognizers.Add(
                    new TapGestureRecognizer
                    {
                        Command = new Command(async () =>
                        {
                            await this.Navigation.PushAsync(new UserProfilePage(item.Id.Value));
                        })
                    });

                Label label = new Label
                {
                    Style = (Style)Application.Current.Resources["BaseLabelStyle"],
                    TextColor = this.GetColorFromResources("BlackColor"),
                    VerticalTextAlignment = TextAlignment.Center,
                    Text = $"{item.Nick}, {item.BirthDate.GetAge()}"
                };

                recommendedPerson.Children.Add(icon);
                recommendedPerson.Children.Add(label);
                this.RecommendedToStackLayout.Children.Add(recommendedPerson);

                this.RecommendedToStackLayout.Children.Add(new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = this.GetColorFromResources("GrayColor")
                });
            }
        }
    }
}
