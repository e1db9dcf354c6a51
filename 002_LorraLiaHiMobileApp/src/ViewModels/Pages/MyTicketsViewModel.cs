/*
 * Shows the signed-in user's tickets as an endlessly scrolled list and lets the user scan a QR
 * code to take over a shared ticket. The constructor binds Items to the given ListView, loads the
 * next page when the last row appears, and builds the commands. ExecuteLoadItemsCommand sends the
 * ids already loaded to the web service and appends the tickets it returns. ScanTicketCommand
 * opens a camera page with a custom overlay, and that page's scan results go to CheckTransfer.
 * IsBusy is shared by loading, scanning and opening a ticket: calls that find it set return at
 * once, except LoadItemsCommand, which goes through DeferRefreshWhileBusy.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using LorraLia.Hi.MobileApp.Models.ListViewItems;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.WebService.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Page = Xamarin.Forms.Page;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.MobileApp.Models.Popups;
using Rg.Plugins.Popup.Services;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class MyTicketsViewModel : BaseViewModel
    {
        /// <summary>
        /// The scanner page most recently opened by ScanTicketCommand; the Popped handler compares
        /// it with the main page's Detail to decide whether to resume scanning.
        /// </summary>
        private ZXing.Net.Mobile.Forms.ZXingScannerPage _scanPage;
        public ObservableCollection<TicketItemViewModel> Items { get; set; }
        public ICommand LoadItemsCommand { get; private set; }
        public ICommand ScanTicketCommand { get; private set; }

        public MyTicketsViewModel(ListView myTicketsList, INavigation navigation)
        {
            Title = "Moje bilety";
            Items = new ObservableCollection<TicketItemViewModel>();

            Navigation = navigation;

            // Przypisanie źródła danych dla tej listy.
            myTicketsList.ItemsSource = Items;

            // Uruchmienie dodatkowego zdarzenia, gdy element pojawi się widoku.
            myTicketsList.ItemAppearing += (sender, e) =>
            {
                // Paging: reaching the last row fetches the next page. This is skipped while busy
                // and on an empty list, which also keeps Items[Count - 1] in range.
                if (IsBusy || Items.Count == 0) return;

                if (e.Item == Items[Items.Count - 1])
                    ExecuteLoadItemsCommand();
            };

            LoadItemsCommand = new Command(() =>
            {
                // Full reload: when DeferRefreshWhileBusy reports true the list is left as it is.
                // Otherwise Items is emptied first, so ExecuteLoadItemsCommand sends an empty id
                // list and the list is rebuilt from what the service returns.
                if (DeferRefreshWhileBusy())
                    return;
                Items.Clear();
                ExecuteLoadItemsCommand();
            });

            // Scanning starts again when a popup closes while the last scanner opened is shown.
            PopupNavigation.Instance.Popped += (s, e) =>
            {
                if (App.GetMainPage().Detail == _scanPage)
                    _scanPage.IsScanning = true;
            };

            ScanTicketCommand = new Command(async () =>
            {
                //Optional custom overlay
                StackLayout scanTitle = new StackLayout()
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 0
                };

                // Color(1,1,1,0.5) is white at half opacity, so every overlay band shades the
                // camera image while still letting it show through.
                Views.Controls.LogoHi logohi = new Views.Controls.LogoHi()
                {
                    Padding = new Thickness(0, 0, 0,30),
                    BackgroundColor = new Color(1,1,1,0.5)
                };

                Label lbl2 = new Label()
                {
                    BackgroundColor = new Color(1, 1, 1, 0.5),
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = "Zeskanuj udostępniony bilet",
                    FontSize = 22,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };

                StackLayout menuContent = new StackLayout()
                {
                    BackgroundColor = new Color(1, 1, 1, 0.5),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(0, 15, 0, 80),

                    Orientation = StackOrientation.Horizontal
                };

                Views.Controls.MenuButton menuTop = new Views.Controls.MenuButton()
                {
                    Margin = new Thickness(5, 5, 5, 20)
                };
                menuTop.OnAppearing(true);

                // A horizontal strip of two half-transparent side bands around a 150x150
                // transparent frame, leaving one unshaded window over the camera for aiming at the
                // code.
                StackLayout pnlRectangle = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Fill,
                    Spacing = 0,
                    Padding = 0,
                    Margin = 0,

                };
                BoxView bxHlineB = new BoxView()
                {
                    Margin = new Thickness(0),
                    VerticalOptions = LayoutOptions.Fill,
                    BackgroundColor = new Color(1, 1, 1, 0.5),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    WidthRequest = 60,
                };
                Frame scanWindow = new Frame()
                {
                    VerticalOptions = LayoutOptions.Start,
                    HeightRequest = 150,
                    WidthRequest = 150,
                    CornerRadius = 0,
                    BorderColor = Color.Black,
                    BackgroundColor = Color.Transparent
                };

                BoxView bxHlineR = new BoxView()
                {
                    Margin = new Thickness(0),
                    VerticalOptions = LayoutOptions.Fill,
                    BackgroundColor = new Color(1, 1, 1, 0.5),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    WidthRequest = 60,
                };

                pnlRectangle.Children.Add(bxHlineB);
                pnlRectangle.Children.Add(scanWindow);
                pnlRectangle.Children.Add(bxHlineR);

                StackLayout pnlText = new StackLayout()
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = new Color(1, 1, 1, 0.5)
                };

                Button btn2 = new Button
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    BackgroundColor = Color.Transparent,
                    BorderWidth = 2,
                    BorderColor = GetColorFromResources("PinkColor"),
                    TextColor = Color.Black,
                    CornerRadius = 15,
                    Text = "  Wróć do biletów  ",
                };
                // Leaves the scanner. When the view model's navigation stack holds more than one
                // page the top page is popped; otherwise the main page opens the MyTickets menu
                // entry.
                btn2.Clicked += async (sender, args) =>
                {
                    if (Navigation.NavigationStack.Count > 1)
                    {
                        await Navigation.PopAsync();
                    }
                    else
                        await App.GetMainPage().NavigateFromMenu((int)MenuPageType.MyTickets);
                };
                pnlText.Children.Add(btn2);

                // Append it all

                var sp = new StackLayout { Spacing = 0 };

                sp.Children.Add(logohi);
                sp.Children.Add(lbl2);
                sp.Children.Add(menuContent);
                sp.Children.Add(pnlRectangle);
                sp.Children.Add(pnlText);

                // Passing null as the first argument keeps the scanner's default options; sp is
                // drawn over the camera view as the custom overlay.
                var scanPage = new ZXing.Net.Mobile.Forms.ZXingScannerPage(null, sp);
                // Every scan result goes to CheckTransfer on the main thread (the scanner raises it
                // on its own), which stops further scanning while it handles one code.
                scanPage.OnScanResult += result => Device.BeginInvokeOnMainThread(() => CheckTransfer(scanPage, result));
                // Kept so the Popped handler can recognise this page; each run of the scan command
                // replaces it.
                _scanPage = scanPage;

                await App.GetMainPage().NavigateToPage(scanPage);
            });

            // Offers, single tickets and the chat manager all post "RefreshMyTicketList", and each
            // of them triggers the same full reload through LoadItemsCommand.
            MessagingCenter.Subscribe<OfferViewModel>(this, "RefreshMyTicketList", obj => LoadItemsCommand.Execute(null));

            MessagingCenter.Subscribe<TicketViewModel>(this, "RefreshMyTicketList", obj => LoadItemsCommand.Execute(null));

            // Subskrypcja gdy wiadomosc o transferze nadeszla.
            MessagingCenter.Subscribe<Root.ChatManager>(this, "RefreshMyTicketList", obj => LoadItemsCommand.Execute(null));
        }

        private async void ExecuteLoadItemsCommand()
        {
            if (IsBusy) return;

            // Without internet access an alert is pushed and IsBusy is never set, so the next
            // trigger can try again.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel
                    ("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.", "")));
                return;
            }
                

            IsBusy = true;

            // The ids of the tickets already in Items go with the request for the next page; this
            // list is empty right after LoadItemsCommand clears it.
            var offerIdsList = Items.Select(o => o.TicketId).ToList();

            try
            {
                var response = await App.MainRoot.HiClient.GetTicketsNextPage(App.MainRoot.CurrentUser, offerIdsList, App.MainRoot.DeviceStruct) as GetNextTicketsPageResponse;

                // Sprawdzenie odpowiedzi na podstawie, której między innymi można wylogować użytkownika (gdy nastąpiła blokada konta).
                if (!await App.MainRoot.CheckResponse(response.ErrorInfo))
                {
                    IsBusy = false;
                    return;
                }

                foreach (TicketDto dto in response.Tickets)
                {
                    // Each DTO becomes a list row: a missing number becomes 0, a missing flag
                    // becomes false, and a missing stamp becomes new DateTime(), which is
                    // DateTime.MinValue. IsFinished compares the end stamp with the device's local
                    // time at load and is not updated while the row stays listed.
                    Items.Add(new TicketItemViewModel(new TicketItemModel()
                    {
                        TicketId = dto.Id ?? 0,
                        UserId = dto.UserId ?? 0,
                        OfferId = dto.OfferId ?? 0,
                        OfferOwnerId = dto.OfferOwnerId ?? 0,
                        OfferStartStamp = dto.StartStamp ?? new DateTime(),
                        BuyUserId = dto.BuyUserId ?? 0,
                        TicketStateId = dto.StateId ?? 0,
                        IsSelectedUser = dto.IsSelectedUser,
                        BuyStamp = dto.BuyStamp ?? new DateTime(),
                        UsedStamp = dto.UsedStamp ?? new DateTime(),
                        UserPositiveRate = dto.UserPositiveRate ?? 0,
                        UserNegativeRate = dto.UserNegativeRate ?? 0,
                        CityName = dto.CityName,
                        HashTag = dto.HashTag,
                        PlaceInformation = dto.PlaceInformation,
                        Description = dto.Description,
                        Price = (decimal)(dto.Price ?? 0),
                        Range = dto.Range ?? 0,
                        RegionName = dto.RegionName,
                        Street = dto.Street,
                        Title = dto.OfferTitle,
                        IsRatedByHost = dto.IsRatedByHost ?? false,
                        IsRatedByGuest = dto.IsRatedByGuest ?? false,
                        IsFinished = dto.EndStamp < System.DateTime.Now
                    }, Navigation));
                }
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                // Runs after success, failure and the early return alike, because exceptions above
                // are swallowed and tickets added before one stay in the list. LoadItemsCommand is
                // handed to RunPendingRefresh only after IsBusy is cleared.
                IsBusy = false;
                RunPendingRefresh(LoadItemsCommand);
            }
        }

        private async void CheckTransfer(ZXing.Net.Mobile.Forms.ZXingScannerPage scanPage, ZXing.Result result)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            // Stops the camera from reporting more codes while this one is handled. Scanning
            // restarts through the Popped handler when a popup closes while this page is still
            // shown.
            scanPage.IsScanning = false;

            // A valid code has exactly two parts around one '-'. For example, "15-42" gives
            // ticketId 15 and userId 42, while "15-42-7" and "1542" are rejected. The alert is
            // pushed only when no popup is open, so repeated bad scans don't stack alerts.
            if (result.Text.Split('-').Count() != 2)
            {
                if (PopupNavigation.Instance.PopupStack.Count == 0)
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel
                        ("Niepoprawny kod QR", "")));
                IsBusy = false;
                return;
            }

            // A part that is not a number leaves its id at 0, and the request is still sent with
            // that value.
            long.TryParse(result.Text.Split('-')[0], out var ticketId);
            long.TryParse(result.Text.Split('-')[1], out var userId);

            try
            {
                var checkResult = await App.MainRoot.HiClient.CheckTransfer(App.MainRoot.CurrentUser, ticketId, userId, App.MainRoot.DeviceStruct);

                // The main page switches to the MyTickets menu entry before the response is
                // checked, whatever the result is.
                await App.GetMainPage().NavigateFromMenu((int)MenuPageType.MyTickets);

                if (!await App.MainRoot.CheckResponse(checkResult?.ErrorInfo))
                {
                    IsBusy = false;
                    return;
                }

                if (checkResult.Result.HasValue && checkResult.Result.Value)
                {
                    // On success a TransferTicket command goes over chat to the userId taken from
                    // the code. Its payload joins the ticket id and the current user's id with
                    // '-', so ticket 15 and user 7 give "15-7".
                    App.MainRoot.ChatManager.SendCommandMessage(userId, "TransferTicket", $"{ticketId}-{App.MainRoot.CurrentUser.UserId}");
                }
                else
                {
                    // Any open popup is closed first so the alert does not appear on top of it.
                    if (PopupNavigation.Instance.PopupStack.Count > 0)
                        await PopupNavigation.Instance.PopAsync(animate: true);
                    await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel
                        ("Bilet nie jest obecnie udostępniany.", "")));
                }
            }
            catch (Exception e)
            {
                // A failure of the request or the navigation is reported with the exception's own
                // message.
                await PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel(e.Message, "")));
            }
            finally
            {
                IsBusy = false;
            }
        }

        public async void OpenTicket(ListView listView)
        {
            if (IsBusy)
                return;

            // A null selection, or one that is not a TicketItemViewModel, returns before IsBusy is
            // set.
            var item = listView.SelectedItem as TicketItemViewModel;
            if (item == null) return;

            IsBusy = true;

            await Navigation.PushAsync(new TicketPage(item, false));
            // Clearing the selection after the push lets the same row be tapped again; when that
            // clearing re-raises the call, the null check above stops it.
            listView.SelectedItem = null;

            IsBusy = false;
        }
    }
}
