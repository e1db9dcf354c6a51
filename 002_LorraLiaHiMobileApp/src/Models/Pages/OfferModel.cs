/*
 * Page data for one offer, held in public fields rather than properties: host, title, description,
 * price, optional times, place, coordinates, ticket counts, guest list, images and several yes/no
 * options.
 */
using Xamarin.Forms;
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using System;
using LorraLia.Hi.MobileApp.Models.ListViewItems;
using System.Collections.ObjectModel;

namespace LorraLia.Hi.MobileApp.Models.Pages
{
    public class OfferModel
    {
        /// <summary>
        /// Both collections are created here because they are readonly fields and cannot be
        /// replaced later; callers add and remove items instead.
        /// </summary>
        public OfferModel()
        {
            UsersList = new ObservableCollection<UserBasicViewModel>();
            OfferImages = new ObservableCollection<CarouselImageViewModel>();
        }

        public ImageSource MainImage;

        public UserBasicModel User;

        public string OfferTitle;

        public string Description;

        public decimal Price;

        /// <summary>
        /// Start and End are nullable, so an offer may have no set time.
        /// </summary>
        public DateTime? Start;

        public DateTime? End;

        public string City;

        public string Street;

        public string PlaceInformation;

        public string Hashtags;

        public string Dresscode;

        public int AllTickets;

        public int SoldTickets;

        public readonly ObservableCollection<UserBasicViewModel> UsersList;

        public readonly ObservableCollection<CarouselImageViewModel> OfferImages;

        public bool VisibilityGuestListForOthers;

        public double Lat;
        public double Lon;

        public bool OwnAlcohol;
        public bool AutomaticApproval;
        public bool Majority;
        public bool Animals;
        public bool Insurance;
        public bool VerifiedAccount;
        public bool Protection;
        public bool AnonymousTicket;
    }
}
