/*
 * Backs the profile page of the user given by id: the constructor wires tab selection and back
 * navigation, then starts two unawaited loads, the unread message count and the full profile. The
 * profile load copies fields into the page model, raises notifications for the bound properties
 * and hands links, address and ids to the information and rating child views. Tab switching moves
 * an underline box under the selected tab and fades its label from gray to black, using the enum
 * value as an index into the layout and label lists.
 */
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Utils;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.MobileApp.Views.Tabs;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Essentials;
using Models = LorraLia.Hi.MobileApp.Models.Pages;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class UserProfileViewModel : BaseViewModel
    {
        /// <summary>
        /// Values double as list indexes, Rating 0 and Information 1, so the layout and label lists
        /// given to the constructor must follow that order.
        /// </summary>
        enum StackLayoutEnum
        {
            Rating,
            Information
        }

        bool _ratingIsSelected;
        bool _informationIsSelected;

        int _unreadMessages;

        private Models.Pages.UserProfileModel _model; 

        private long _userId;

        private ProfileInformationView _informationView;
        private ProfileRatingView _ratingView;

        /// <summary>
        /// Tab currently highlighted; starts at Information to match the initial selection flag.
        /// </summary>
        StackLayoutEnum CurrentTab;


        #region Properties

        public bool RatingIsSelected
        {
            get { return _ratingIsSelected; }
            set { SetProperty(ref _ratingIsSelected, value); }
        }

        public bool InformationIsSelected
        {
            get { return _informationIsSelected; }
            set{ SetProperty(ref _informationIsSelected, value); }
        }

        public int UnreadMessages
        {
            get
            {
                return _unreadMessages;
            }
            set
            {
                SetProperty(ref _unreadMessages, value);
            }
        }

        public bool IsUnreadMessages
        {
            get
            {
                return _unreadMessages > 0;
            }
        }


        public ImageSource UserImage
        {
            get
            {
                return _model.UserImage;
            }
        }

        public string Nick
        {
            get
            {
                // Nick followed by the age computed from the birth date and the suffix "l.", e.g.
                // nick "abc" aged 25 gives "abc, 25 l.".
                return $"{_model.Nick}, {Utils.Tools.GetAge(_model.BirthDate)} l.";
            }
        }

        public string Name
        {
            get
            {
                return _model.FirstName + " " + _model.LastName;
            }
        }

        public int PositiveRates
        {
            get
            {
                return _model.PositiveRates;
            }
        }

        public int NegativeRates
        {
            get
            {
                return _model.NegativeRates;
            }
        }


        public int AsGuest
        {
            get
            {
                return _model.AsGuest;
            }
        }


        public int AsHost
        {
            get
            {
                return _model.AsHost;
            }
        }


        public string BlockButtonText
        {
            get
            {
                return "Zablokuj";
            }
        }

        public string GuestLabelText
        {
            get
            {
                return "gość";
            }
        }

        public string HostLabelText
        {
            get { return "gospodarz"; }
        }

        public string ShowAllLabelText
        {
            get
            {
                return "Pokaż wszystkie";
            }
        }



        #endregion Properties


        #region Commands

        public ICommand BlockCommand { get; protected set; }

        public ICommand BackCommand { get; private set; }

        public ICommand SelectCommand { get; private set; }

        #endregion Commands



        public UserProfileViewModel(BoxView UnderLineAnimate, 
                                    List<StackLayout> StackLayoutsList, 
                                    List<Label> LabelList,
                                    long userId, 
                                    INavigation navigation, 
                                    ProfileInformationView informationView,
                                    ProfileRatingView ratingView)
        {
            Navigation = navigation;

            _model = new Models.Pages.UserProfileModel();

            _userId = userId;

            _informationView = informationView;
            _ratingView = ratingView;

           
            CurrentTab = StackLayoutEnum.Information;
            InformationIsSelected = true;


            BlockCommand = new Command(() =>
            {

            });

            BackCommand = new Command(async () =>
            {
                await Navigation.PopToRootAsync();
            });

            // Grays the label of the tab being left and clears both flags before selecting the new
            // one; a string other than the two tab names leaves CurrentTab unchanged with neither
            // flag set.
            SelectCommand = new Command<string>((string selectedTab) =>
            {
                uint time = 500;

                LabelList[(int)CurrentTab].TextColor = GetColorFromResources("GrayColor");
                RatingIsSelected = false;
                InformationIsSelected = false;

                switch (selectedTab)
                {
                    case "Rating":
                        RatingIsSelected = true;
                        CurrentTab = StackLayoutEnum.Rating;
                        break;
                    case "Information":
                        InformationIsSelected = true;
                        CurrentTab = StackLayoutEnum.Information;
                        break;
                }

                // The underline keeps its size and moves to the selected layout's left edge minus
                // its left margin, just below its bottom, over 500 ms with a cubic ease-out.
                UnderLineAnimate.LayoutTo(new Rectangle(StackLayoutsList[(int)CurrentTab].X - StackLayoutsList[(int)CurrentTab].Margin.Left,
                                           StackLayoutsList[(int)CurrentTab].Y + StackLayoutsList[(int)CurrentTab].Height,
                                           UnderLineAnimate.Width,
                                           UnderLineAnimate.Height),time, Easing.CubicOut);

                // Animates the selected label's text colour from the gray to the black resource
                // over the same 500 ms.
                LabelList[(int)CurrentTab].ColorTo(GetColorFromResources("GrayColor"), GetColorFromResources("BlackColor"),
                                                                     c => LabelList[(int)CurrentTab].TextColor = c, time);


                return;

            });



            // Both calls are async void and run without being awaited, so the constructor returns
            // before any data arrives.
            InitChatInfo();
            GetUserData();
        }


        public async void InitChatInfo()
        {
            try
            {
                var response = await
                App.MainRoot.HiClient.GetUnreadMessages(App.MainRoot.CurrentUser);

                // The count is set only when the response carries no error; otherwise it stays at
                // zero and no popup is shown.
                if (response.ErrorInfo is null)
                {
                    UnreadMessages = response.UnreadMessages.Value;
                }
            }
            catch (Exception exc)
            {
                
            }
        }

        private async void GetUserData()
        {
            // The image load starts without awaiting and runs alongside the profile request.
            GetImage();

            try
            {
            GetFullUserProfileResponse response = await App.MainRoot.HiClient.GetFullUserProfile(
                App.MainRoot.CurrentUser,
                _userId, App.MainRoot.DeviceStruct);

            // On an error response the app navigates to the Favorites menu page instead of filling
            // the profile.
            if (!await App.MainRoot.CheckResponse(response.ErrorInfo))
            {
                await App.GetMainPage().NavigateFromMenu((int)LorraLia.Hi.MobileApp.Models.ListViewItems.MenuPageType.Favorites);
                return;

            }

            _model.FirstName = response.FirstName;
            _model.LastName = response.LastName;
            OnPropertyChanged(nameof(Name));

            _model.BirthDate = response.BirthDate;

            _model.Nick = response.Nick;
            OnPropertyChanged(nameof(Nick));

            // Missing rate counts become 0.
            _model.PositiveRates = response.PositiveRate.GetValueOrDefault();
            _model.NegativeRates = response.NegativeRate.GetValueOrDefault();

            OnPropertyChanged(nameof(PositiveRates));
            OnPropertyChanged(nameof(NegativeRates));


            // INFORMATION
            _model.AsGuest = response.AsGuest.Value;
            OnPropertyChanged(nameof(AsGuest));

            _model.AsHost = response.AsHost.Value;
            OnPropertyChanged(nameof(AsHost));

            // Missing social links are passed as empty strings and the address as "city, street".
            _informationView.Init(response.UrlToTikTok ?? "",
                                  response.UrlToInstagram ?? "",
                                  response.UrlToFacebook ?? "",
                                  response.City + ", " + response.Street,
                                  "Wolny",
                                  _userId,
                                  response.IsLooking.Value);


            //FEEDBACK
            _ratingView.Init(_userId);
            }
            catch (Exception exc)
            {

            }
        }

        private async void GetImage()
        {
            // Stores the icon once the request completes, then announces UserImage so the bound
            // image updates.
            _model.UserImage = await App.MainRoot.GetUserIcon(_userId);

            OnPropertyChanged(nameof(UserImage));
        }

    }
}
