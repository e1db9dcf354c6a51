/*
 * Basic user data for list display, with a computed Name that joins the first name and age.
 */
using LorraLia.Hi.MobileApp.Utils;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.Models.ListViewItems
{
    public class UserBasicModel
    {
        public long Id;
        public ImageSource UserImage;
        public string FirstName;
        public string LastName;
        public int PositiveRate;
        public int NegativeRate;
        public System.DateTime? BirthDate;
        public string Nick;
        /// <summary>
        /// Computed on every read, so changes to FirstName or BirthDate show at once; LastName is
        /// not used, and the comma is always present.
        /// </summary>
        public string Name => string.Format("{0}, {1}", FirstName, Tools.GetAge(BirthDate));
    }
}
