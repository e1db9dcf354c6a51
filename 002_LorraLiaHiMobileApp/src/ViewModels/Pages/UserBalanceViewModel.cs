/*
 * Loads the signed-in user's balance for the balance page: OnAppering calls GetMyBalance, which
 * checks connectivity, clears and refills Items from the web client and updates the total and
 * to-return amounts. ReturnBalanceCommand opens the seller page.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using LorraLia.Hi.MobileApp.Models.Popups;
using LorraLia.Hi.MobileApp.Views.Pages;
using LorraLia.Hi.MobileApp.Views.Popups;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Tools = LorraLia.Hi.MobileApp.Utils.Tools;

namespace LorraLia.Hi.MobileApp.ViewModels.Pages
{
    public class UserBalanceViewModel : BaseViewModel
    {


        /// <summary>
        /// Observable, so rows added during loading appear on the bound list.
        /// </summary>
        public ObservableCollection<BalanceDetailDto> Items { get; set; }
       
        /// <summary>
        /// Plain auto-properties that raise no notification themselves; GetMyBalance announces them
        /// after loading.
        /// </summary>
        public double TotalBalance { get; set; } = 0;

        public double ToReturnBalance { get; set; } = 0;

        public bool ShowBalanceToReturn
        {
            get
            {
                // Shown only for a non-zero amount to return.
                return ToReturnBalance != 0;
            }
        }


        public ICommand ReturnBalanceCommand { get; protected set; }

        public UserBalanceViewModel(INavigation navigation)
        {
            Navigation = navigation;

            Items = new ObservableCollection<BalanceDetailDto>();

            ReturnBalanceCommand = new Command(async () => {
                // Opens the seller page with its flag set to true.
                await Navigation.PushAsync(new SellerPage(true));
            });
        }

        public void OnAppering()
        {
            GetMyBalance();
        }

        private async void GetMyBalance()
        {
            try
            {



                // Without internet a popup is shown without awaiting it and nothing is loaded, so
                // Items keeps its old rows.
                if (Xamarin.Essentials.Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    _ = PopupNavigation.Instance.PushAsync(new AlertPopupPage(new PopupModel("Brak dostępu do internetu - aby w pełni móc korzystać z aplikacji, należy mieć dostęp do internetu.")), true);
                    return;
                }

                // Cleared before the request, so an error response leaves the list empty.
                Items.Clear();

                GetMyBalanceDetailsResponse response = await App.MainRoot.HiClient.GetMyBalanceDetails(
                                                                                       App.MainRoot.CurrentUser,
                                                                                       App.MainRoot.DeviceStruct);

                if (!await App.MainRoot.CheckResponse(response.ErrorInfo)) return;

                foreach (var request in response.BalanceDetailList)
                {
                    Items.Add(request);
                }

                // A null balance leaves the previous value in place rather than resetting it to
                // zero.
                if (response.Balance != null)
                {
                    TotalBalance = response.Balance.Value;
                }

                if (response.BalanceToReturnMoney != null)
                {
                    ToReturnBalance = response.BalanceToReturnMoney.Value;
                }


                OnPropertyChanged(nameof(TotalBalance));
                OnPropertyChanged(nameof(ToReturnBalance));
                OnPropertyChanged(nameof(ShowBalanceToReturn));




            }
            catch (Exception e)
            {
                
            }


        }


    }
}
