/*
 * Hosts the side menu and the detail area, and keeps one detail page per menu id in a dictionary
 * that fills on first use. NavigateFromMenu finds or builds the page for an id and passes it to
 * NavigateToPage, which swaps Detail and closes the menu. Two ids build QR scanner pages in code:
 * one checks a scanned ticket with the server and then shows a popup or sends a chat command,
 * depending on the reply; the other records the scanned recommender. Each scanner stops on a
 * result and starts again through the popup service's shared Popped event. ClosePages empties the
 * cache except id 1, so those pages are built again on the next visit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorraLia.Hi.MobileApp.Views.Controls;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.WebService.Signals.ChatModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;
using LorraLia.Hi.MobileApp.Models.ListViewItems;

namespace LorraLia.Hi.MobileApp.Views
{
    [System.ComponentModel.DesignTimeVisible(false)]
    public partial class MainPage : MasterDetailPage
    {
        /// <summary>
        /// Cache of detail pages keyed by menu id. A page is built once and reused on later visits,
        /// so its state, scanner event handlers included, survives switching between menu items
        /// until ClosePages removes it.
        /// </summary>
        Dictionary<int, NavigationPage> _menuPages;

        public MainPage()
        {
            InitializeComponent();
            // In landscape the menu and the detail are shown side by side; otherwise the menu
            // slides over the detail.
            MasterBehavior = MasterBehavior.SplitOnLandscape;
            _menuPages = new Dictionary<int, NavigationPage>();
            // The Detail page set up by InitializeComponent is cached as id 1, and ClosePages
            // keeps that key, so NavigateFromMenu(1) returns to this same instance.
            _menuPages.Add(1, (NavigationPage)Detail);
        }

        /// <summary>
        /// Drops every cached page but the offers list (id 1), so the next visit to any of them builds a
        /// new page without the previous user's data.
        /// </summary>
        public void ClosePages()
        {
            // The keys are copied with ToList before removing, because removing from a Dictionary
            // while enumerating its live key collection throws InvalidOperationException.
            foreach (var id in _menuPages.Keys.Where(k => k != 1).ToList())
                _menuPages.Remove(id);
        }

        /// <summary>
        /// Metoda wybiera type strony w zależności od wybranej pozycji w menu bocznym
        /// </summary>
        /// <param name="id">id strony</param>
        public async Task NavigateFromMenu(int id)
        {
            // On iOS the swipe that opens the menu is turned off for ids 5 and 11 and back on for
            // any other id, so the flag is set again on every call, even for id 0.
            if(Device.RuntimePlatform == Device.iOS)
            {
                if (id == 5 || id == 11)
                {
                    IsGestureEnabled = false;
                }     
                else
                {
                    IsGestureEnabled = true;
                }
            }
            // A page is built only on the first visit to an id; later calls skip the switch and
            // reuse the cached instance.
            if (!_menuPages.ContainsKey(id))
            {
                switch (id)
                {
                    // Id 0 returns without changing Detail or closing the menu.
                    case 0:
                        return;
                    case 1:
                        _menuPages.Add(id, new NavigationPage(new OffersListPage()));
                        break;
                    case 11:
                        _menuPages.Add(id, new NavigationPage(new OffersGoogleMapPage()));
                        break;
                    case 2:
                        _menuPages.Add(id, new NavigationPage(new LoginRegisterPage()));
                        break;
                    case 3:
                        _menuPages.Add(id, new NavigationPage(new ChatPage()));
                        break;                    
                    case 5:
                        _menuPages.Add(id, new NavigationPage(new MyOffersPage()));
                        break;
                    case 7:
                        _menuPages.Add(id, new NavigationPage(new MyAccountPage()));
                        break;
                    case 8:
                        _menuPages.Add(id, new NavigationPage(new MyTicketsPage()));
                        break;
                    case 17:
                        _menuPages.Add(id, new NavigationPage(new UserBalancePage()));
                        break;
                    case 9:

                        // Ticket scanner overlay, stacked top to bottom: logo, title, a
                        // translucent strip, the scan window row and a bottom panel holding the
                        // menu button.
                        StackLayout mainlayout = new StackLayout
                        {
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            Spacing = 0,
                        };

                        var logo = new LogoHi { Padding = new Thickness(0, 0, 0, 30), BackgroundColor = new Color(1, 1, 1, 0.5) };

                        var label = new Label
                        {
                            FontAttributes = FontAttributes.Bold,
                            Text = "Zeskanuj bilet aby go skasować",
                            FontSize = 22,
                            BackgroundColor = new Color(1,1,1,0.5),
                            HorizontalTextAlignment = TextAlignment.Center,
                            HorizontalOptions = LayoutOptions.FillAndExpand
                        };
                        // No children are added to this strip, so it only adds its translucent
                        // background and padding.
                        var buttonLayout = new StackLayout { Orientation = StackOrientation.Horizontal, BackgroundColor = new Color(1, 1, 1, 0.5), HorizontalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(0, 15, 0, 80) };

                        var menuButton = new MenuButton { VerticalOptions = LayoutOptions.EndAndExpand, Margin = new Thickness(5, 5, 5, 20) };
                        menuButton.OnAppearing(false);

                        var layoutScanner = new StackLayout
                        {
                            Margin = 0,
                            Padding = 0,
                            Spacing = 0,
                            VerticalOptions = LayoutOptions.Fill,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Orientation = StackOrientation.Horizontal,
                        };
                        // The translucent side boxes fill the remaining width around the
                        // transparent 200 by 200 frame, which leaves a clear window over the
                        // camera image.
                        var boxleft = new BoxView { Margin = new Thickness(0), VerticalOptions = LayoutOptions.Fill, BackgroundColor = new Color(1, 1, 1, 0.5), HorizontalOptions = LayoutOptions.FillAndExpand, WidthRequest = 60 };
                        var boxcenter = new Frame { VerticalOptions = LayoutOptions.Start, HeightRequest = 200, WidthRequest = 200, CornerRadius = 0, BackgroundColor = Color.Transparent };
                        var boxright = new BoxView { Margin = new Thickness(0), VerticalOptions = LayoutOptions.Fill, BackgroundColor = new Color(1, 1, 1, 0.45), HorizontalOptions = LayoutOptions.FillAndExpand, WidthRequest = 60 };
                        layoutScanner.Children.Add(boxleft);
                        layoutScanner.Children.Add(boxcenter);
                        layoutScanner.Children.Add(boxright);

                        // mainLayout, with a capital L, is the bottom panel; mainlayout, declared
                        // earlier, is the overlay root that is handed to the scanner.
                        StackLayout mainLayout = new StackLayout
                        {
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            BackgroundColor = new Color(1, 1, 1, 0.5),
                            Spacing = 100,
                        };

                        mainLayout.Children.Add(menuButton);

                        menuButton.OnAppearing(true);

                        mainlayout.Children.Add(logo);
                        mainlayout.Children.Add(label);
                        mainlayout.Children.Add(buttonLayout);
                        mainlayout.Children.Add(layoutScanner);
                        mainlayout.Children.Add(mainLayout);

                        // The layout built above is passed as the custom overlay drawn over the
                        // camera view.
                        var scanTicketPage = new ZXingScannerPage(null, mainlayout);

                        scanTicketPage.Appearing += (arg, arg2) => menuButton.OnAppearing(true);

                        // Scanning stops first, so the camera does not report the same code again
                        // while the server calls below are awaited. The scanner raises the result
                        // on its own thread; it is handled on the main thread.
                        scanTicketPage.OnScanResult += (result) => Device.BeginInvokeOnMainThread(async () =>
                        {
                            scanTicketPage.IsScanning = false;
                            // Both ids start at 0, and long.TryParse also writes 0 when a part is
                            // not a number, so a code like 12-ab sends ticket 12 with owner 0 to
                            // the server instead of showing the alert.
                            long ticketId = 0;
                            long ownerId = 0;
                            // The text must split on '-' into exactly two parts: 123-45 gives
                            // ticket 123 and owner 45, while 1-2-3 or a text with no dash shows
                            // the invalid-code alert and returns, with scanning still stopped.
                            if (result.Text.Split('-').Count() == 2)
                            {
                                long.TryParse(result.Text.Split('-')[0], out ticketId);
                                long.TryParse(result.Text.Split('-')[1], out ownerId);
                            }
                            else
                            {
                                // The alert is pushed only when no popup is open, so repeated
                                // results do not stack alerts; if a popup is already shown,
                                // nothing appears.
                                if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0)
                                {
                                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new Popups.AlertPopupPage(new Models.Popups.PopupModel("Niepoprawny kod QR")));
                                }
                                return;
                            }
                                
                            // The server gets both ids together with the current user and the
                            // device details; ticket handling goes on only for a response that
                            // CheckResponse accepts.
                            var response = await App.MainRoot.HiClient.VerifyTicket(App.MainRoot.CurrentUser, ticketId, ownerId,App.MainRoot.DeviceStruct);
                            if (await App.MainRoot.CheckResponse(response.ErrorInfo))
                            {
                                // All of the outcomes below are shown only when no popup is open
                                // at that moment.
                                if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0)
                                {
                                    // A non-null Result text is shown as an alert and takes
                                    // priority over the ticket state.
                                    if (response.Result != null)
                                    {
                                        await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new Popups.AlertPopupPage(new Models.Popups.PopupModel(response.Result)));
                                    }
                                    else
                                    {
                                        // Without a Result, TicketState must hold a value, since
                                        // .Value is read without a check.
                                        if(response.TicketState.Value == (int)TicketStateMessage.TicketStateEnum.Created)
                                        {
                                            // A ticket in the Created state goes straight to the
                                            // confirmation popup for this owner and ticket.
                                            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new Popups.ConfirmAcceptUserPopupPage(ownerId, ticketId));
                                        }
 
                                        else if(response.TicketState.Value == (int)TicketStateMessage.TicketStateEnum.Assigned)
                                        {
                                            // A ticket in the Assigned state is first set for the
                                            // current user on the server, and the confirmation
                                            // popup follows only if CheckResponse accepts that
                                            // second call.
                                            var res = await App.MainRoot.HiClient.SetTicketForCurrentUser(App.MainRoot.CurrentUser, ticketId, App.MainRoot.DeviceStruct);
                                            if (await App.MainRoot.CheckResponse(res.ErrorInfo))
                                            {
                                               await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new Popups.ConfirmAcceptUserPopupPage(ownerId, ticketId));
                                            }
                                        }
                                        else
                                        {
                                            // Any other state sends a UseTicket command to the
                                            // owner over chat, with the text ticketId-userId, for
                                            // example 123-7 for ticket 123 scanned by user 7; this
                                            // path pushes no popup.
                                            App.MainRoot.ChatManager.SendCommandMessage(ownerId, "UseTicket", $"{ticketId}-{App.MainRoot.CurrentUser.UserId}");
                                        }
                                    }

                                }
                            }
                        });

                        // The scanner is wrapped in a NavigationPage with its bar hidden, so no
                        // navigation bar is drawn above the camera view.
                        var navigationScanTicketPage = new NavigationPage(scanTicketPage);
                        NavigationPage.SetHasNavigationBar(scanTicketPage, false);

                        // Scanning starts again when a popup closes while the scanner page is shown.
                        Rg.Plugins.Popup.Services.PopupNavigation.Instance.Popped += (s, e) =>
                        {
                            // This handler stays on the shared popup service and runs on every
                            // pop. The checks on Detail and CurrentPage stop it from starting a
                            // scanner that is not on screen, including one from an earlier build
                            // of this page after ClosePages.
                            if (Detail == navigationScanTicketPage && navigationScanTicketPage.CurrentPage == scanTicketPage)
                                scanTicketPage.IsScanning = true;
                        };

                        _menuPages.Add(id, navigationScanTicketPage);
                        break;

                    case 14:

                        // Recommender scanner overlay, with the same structure as the ticket
                        // scanner but a bordered 150 by 150 window and two buttons for leaving
                        // without a scan.
                        StackLayout AddRecommenderLayout = new StackLayout
                        {
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            Spacing = 0,
                        };

                        var RecommenderLogo = new LogoHi { Padding = new Thickness(0, 0, 0, 30), BackgroundColor = new Color(1, 1, 1, 0.5) };

                        var recommenderTitle = new Label
                        {
                            FontAttributes = FontAttributes.Bold,
                            Text = "Zeskanuj kod polecającego",
                            FontSize = 22,
                            BackgroundColor = new Color(1, 1, 1, 0.5),
                            HorizontalTextAlignment = TextAlignment.Center,
                            HorizontalOptions = LayoutOptions.FillAndExpand
                        };

                        var recommenderButtonLayout = new StackLayout { Orientation = StackOrientation.Horizontal, BackgroundColor = new Color(1, 1, 1, 0.5), HorizontalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(0, 15, 0, 80) };

                        recommenderButtonLayout.Children.Add(new Label { Text = "lub zrób to ", FontSize = 16, VerticalTextAlignment = TextAlignment.Center, VerticalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.End, HorizontalOptions = LayoutOptions.EndAndExpand });
                      
                        Button add = new Button
                        {
                            HorizontalOptions = LayoutOptions.StartAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            BackgroundColor = Color.Transparent,
                            BorderColor = Color.Black,
                            TextColor = Color.Black,
                            Text = "  później  ",                            
                            CornerRadius = 15,
                            BorderWidth = 2
                        };
                        // The later button records nothing. When MainPage's own navigation stack
                        // holds at most one page it switches the menu to the main page, otherwise
                        // it pops; neither call is awaited.
                        add.Clicked += async (object sender, EventArgs args) =>
                        {
                            if (Navigation.NavigationStack.Count <= 1)
                            {
                                NavigateFromMenu((int)MenuPageType.Main);
                            }
                            else
                            {
                                Navigation.PopAsync();
                            }
                        };

                        recommenderButtonLayout.Children.Add(add);

                        var RecommendermenuButton = new MenuButton { Margin = new Thickness(5, 5, 5, 20) };

                        var recommendeLayoutScanner = new StackLayout
                        {
                            Margin = 0,
                            Padding = 0,
                            Spacing = 0,
                            VerticalOptions = LayoutOptions.Fill,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Orientation = StackOrientation.Horizontal,
                        };
                        var recommenderBoxleft = new BoxView { Margin = new Thickness(0), VerticalOptions = LayoutOptions.Fill, BackgroundColor = new Color(1, 1, 1, 0.5), HorizontalOptions = LayoutOptions.FillAndExpand, WidthRequest = 60 };
                        var recommenderBoxcenter = new Frame { VerticalOptions = LayoutOptions.Start, HeightRequest = 150, WidthRequest = 150, CornerRadius = 0, BorderColor = Color.Black, BackgroundColor = Color.Transparent };
                        var recommenderBoxright = new BoxView { Margin = new Thickness(0), VerticalOptions = LayoutOptions.Fill, BackgroundColor = new Color(1, 1, 1, 0.45), HorizontalOptions = LayoutOptions.FillAndExpand, WidthRequest = 60 };
                        recommendeLayoutScanner.Children.Add(recommenderBoxleft);
                        recommendeLayoutScanner.Children.Add(recommenderBoxcenter);
                        recommendeLayoutScanner.Children.Add(recommenderBoxright);

                        StackLayout recommenderLayout = new StackLayout
                        {
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            BackgroundColor = new Color(1, 1, 1, 0.5),
                            Spacing = 100,
                        };
                        Button recommenderadd = new Button { BorderWidth = 2, BorderColor = Color.Black, TextColor = Color.Black, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.CenterAndExpand, BackgroundColor = Color.Transparent, Text = "  nie wskazuje polecającego  ", CornerRadius = 15 };

                        // Declining a recommender sends SetRecommendation with a null id. The page
                        // is left the same way as with the later button, but only after
                        // CheckResponse accepts the response.
                        recommenderadd.Clicked += async (object sender, EventArgs args) =>
                        {
                            var res = await App.MainRoot.HiClient.SetRecommendation(App.MainRoot.CurrentUser, null, App.MainRoot.DeviceStruct);
                            if (await App.MainRoot.CheckResponse(res.ErrorInfo))
                            {
                                if (Navigation.NavigationStack.Count <= 1)
                                {
                                    NavigateFromMenu((int)MenuPageType.Main);
                                }
                                else
                                {
                                    Navigation.PopAsync();
                                }
                            }
                        };

                        recommenderLayout.Children.Add(recommenderadd);

                        RecommendermenuButton.OnAppearing(true);

                        AddRecommenderLayout.Children.Add(RecommenderLogo);
                        AddRecommenderLayout.Children.Add(recommenderTitle);
                        AddRecommenderLayout.Children.Add(recommenderButtonLayout);
                        AddRecommenderLayout.Children.Add(recommendeLayoutScanner);                       
                        AddRecommenderLayout.Children.Add(recommenderLayout);

                        // The layout is used as the custom overlay, as with the ticket scanner.
                        var scanRecommenderPage = new ZXingScannerPage(null, AddRecommenderLayout);

                        scanRecommenderPage.OnScanResult += (result) => Device.BeginInvokeOnMainThread(async () =>
                        {
                            // Scanning stops so the same code is not handled again while the
                            // server call is awaited; it starts again when a popup closes, through
                            // the Popped handler below.
                            scanRecommenderPage.IsScanning = false;
                           
                            long recommenderUserId = 0;

                            // The scanned text must contain the fixed address prefix. The prefix and
                            // any text before it are removed and the rest is parsed as the recommender's user id, so
                            // the prefix followed by 42 gives 42. If the rest does not parse, 0 is
                            // sent.
                            if(result.Text.Contains("offers.example/Apps/"))
                            {
                                long.TryParse(result.Text.Substring(result.Text.IndexOf("offers.example/Apps/") + "offers.example/Apps/".Length), out recommenderUserId);
                            }
                             else
                            {
                                // As with tickets, the invalid-code alert appears only when no
                                // popup is open, and scanning stays stopped.
                                if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0)
                                {
                                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new Popups.AlertPopupPage(new Models.Popups.PopupModel("Niepoprawny kod QR")));
                                }
                                return;
                            }


                            // The parsed id, which may be 0, is sent as the current user's
                            // recommender.
                            var response = await App.MainRoot.HiClient.SetRecommendation(App.MainRoot.CurrentUser, recommenderUserId, App.MainRoot.DeviceStruct);
                            if (await App.MainRoot.CheckResponse(response.ErrorInfo))
                            {
                               // Once the response is accepted, the recommender is told over chat
                               // by a Recommendation command whose text is the current user's id,
                               // and the detail switches to the Recommended page. That
                               // NavigateFromMenu call is not awaited, so the handler ends before
                               // the navigation finishes.
                               App.MainRoot.ChatManager.SendCommandMessage(recommenderUserId, "Recommendation", $"{App.MainRoot.CurrentUser.UserId}");
                                NavigateFromMenu((int)MenuPageType.Recommended);
                            }
                        });

                        var navigationScanRecommenderPage = new NavigationPage(scanRecommenderPage);
                        NavigationPage.SetHasNavigationBar(scanRecommenderPage, false);

                        Rg.Plugins.Popup.Services.PopupNavigation.Instance.Popped += (s, e) =>
                        {
                            // This is the second Popped handler, added with each build of this
                            // page; it starts this scanner under the same Detail and CurrentPage
                            // checks as the ticket handler.
                            if (Detail == navigationScanRecommenderPage && navigationScanRecommenderPage.CurrentPage == scanRecommenderPage)
                                scanRecommenderPage.IsScanning = true;
                        };

                        _menuPages.Add(id, navigationScanRecommenderPage);
                        break;
                    case 10:
                        _menuPages.Add(id, new NavigationPage(new FavoritesPage()));
                        break;
                    case 12:
                        _menuPages.Add(id, new NavigationPage(new NotificationsListPage(true)));
                        break;
                    case 13:
                        _menuPages.Add(id, new NavigationPage(new RecommendationPage()));
                        break;
                    case 15:
                        _menuPages.Add(id, new NavigationPage(new RecommendedPage()));
                        break;
                    case 16:
                        _menuPages.Add(id, new NavigationPage(new SettingsPage()));
                        break;

                    case 18:
                        _menuPages.Add(id, new NavigationPage(new ContactPage()));
                        break;
                    default:
                        break;
                }
            }

            // The page comes from the cache, added now or on an earlier call. An id with no case
            // and no entry, such as 4, adds nothing in the switch, so this lookup throws
            // KeyNotFoundException.
            var newPage = _menuPages[id];
            await NavigateToPage(newPage);
        }

        /// <summary>
        /// Shows a page as the detail and closes the side menu. A null page, or the page already
        /// shown, leaves Detail and IsPresented unchanged, so choosing the current item leaves the
        /// menu as it is. On Android the menu closes after a 100 ms wait that follows setting
        /// Detail; on other platforms it closes right away.
        /// </summary>
        public async Task NavigateToPage(Page page)
        {
            if (page != null && Detail != page)
            {
                Detail = page;
                if (Device.RuntimePlatform == Device.Android)
                    await Task.Delay(100);

                IsPresented = false;
            }
        }
    }
}
