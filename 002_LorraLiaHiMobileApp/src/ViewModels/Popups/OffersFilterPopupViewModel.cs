/*
 * Edits the offer filter in a popup. Model is taken from App.MainRoot.OffersFilter, and the price
 * setters write to it as the text changes. Offer types are written only when SaveFilter runs,
 * which copies the checked ids, closes the popup and broadcasts RefreshOffers.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Collections.Generic;
using LorraLia.Hi.MobileApp.Root;
using LorraLia.Hi.MobileApp.Views.Controls;
using LorraLia.Hi.WebService.Models;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.Models;

namespace LorraLia.Hi.MobileApp.ViewModels.Popups
{
    public class OffersFilterPopupViewModel : BaseViewModel
    {
        public LorraLia.Hi.WebService.Models.OffersFilter Model { get; set; }
        public List<CheckBoxView> CheckBoxViews { get; set; }
        public string NamePlaceholder { get; } = "Nazwa oferty";

        public string MaxPrice
        {
            get { return Model.MaxPrice.ToString(); }
            // Text that does not parse as an int, such as empty input, clears the bound.
            set { Model.MaxPrice = int.TryParse(value, out var maxPrice) ? maxPrice : new Nullable<int>(); }
        }

        public string MinPrice
        {
            get { return Model.MinPrice.ToString(); }
            // Works like MaxPrice: for example, "abc" or "" sets MinPrice to null and removes the
            // lower bound.
            set { Model.MinPrice = int.TryParse(value, out var minPrice) ? minPrice : new Nullable<int>(); }
        }
        public ICommand SaveFilter { get; protected set; }

        public OffersFilterPopupViewModel(StackLayout OfferTypeFilterList, INavigation navigation)
        {
            Model = App.MainRoot.OffersFilter;
            CheckBoxViews = new List<CheckBoxView>();
            Navigation = navigation;
            Title = "Filtry ofert";

            InitTypeOfferFilter(OfferTypeFilterList);

            SaveFilter = new Command(async () =>
            {
                // IsBusy stops a second tap from saving and closing twice while the first tap is
                // still awaiting.
                if (IsBusy) return;
                IsBusy = true;

                // Only checked boxes contribute; when none are checked, the result is an empty
                // list, not null.
                Model.OfferTypes = CheckBoxViews.Where(ot => ot.viewModel.IsChecked).Select(ot => ot.viewModel?.Id).ToList();
                await PopupNavigation.Instance.PopAsync();
                MessagingCenter.Send(this, "RefreshOffers");

                IsBusy = false;
            });

        }

        private void InitTypeOfferFilter(StackLayout CheckBoxList)
        {
            // The layout is cleared first so the boxes do not land after earlier children.
            CheckBoxList.Children.Clear();
            // A box starts checked only if its id is already in the filter; a missing filter or
            // type list means unchecked.
            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(1, false, "Impreza")), (App.MainRoot.OffersFilter?.OfferTypes?.Contains(1)) ?? false));
            CheckBoxViews.Add(new CheckBoxView(new CheckBoxModel(new CheckBoxDto(2, false, "Jedzenie")), (App.MainRoot.OffersFilter?.OfferTypes?.Contains(2)) ?? false));
            
            foreach (var offer in CheckBoxViews)
            {
                CheckBoxList.Children.Add(offer);
            }
        }
    }
}
