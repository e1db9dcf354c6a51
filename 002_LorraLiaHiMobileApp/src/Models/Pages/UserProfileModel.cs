/*
 * Profile data for a page: names, optional birth date, image, counts as guest and as host, and
 * positive and negative rating counts.
 */
using LorraLia.Hi.MobileApp.ViewModels.ListViewItems;
using System;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Models.Pages
{
    public class UserProfileModel
    {

        public string Nick;

        public string FirstName;

        public string LastName;

        public DateTime? BirthDate;

        public ImageSource UserImage;

        public int AsGuest;

        public int AsHost;

        public int PositiveRates;

        public int NegativeRates;
    }
}
