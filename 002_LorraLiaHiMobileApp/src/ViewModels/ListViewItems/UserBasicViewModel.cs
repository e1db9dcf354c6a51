/*
 * Holds a user's basic data for binding, with each setter writing into a field of UserBasicModel
 * through SetProperty so bindings are notified. Assigning Id also starts an asynchronous fetch of
 * the user's icon, so the id constructor triggers that fetch, while the parameterless constructor
 * sets only Padding to 20.
 */
using LorraLia.Hi.MobileApp.Models.ListViewItems;
using System;
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.ViewModels.ListViewItems
{
    public class UserBasicViewModel : BaseViewModel
    {
        UserBasicModel _model;

        int _padding;

        /// <summary>
        /// SetImage runs after every assignment, whether or not SetProperty reported a change.
        /// </summary>
        public long Id { get => _model.Id; set { SetProperty(ref _model.Id, value); SetImage(); } }
        public ImageSource UserImage { get => _model.UserImage; set => SetProperty(ref _model.UserImage, value); }
        public string Name { get => _model.Name; set => SetProperty(ref _model.FirstName, value); }
        public string FirstName { get => _model.FirstName; set => SetProperty(ref _model.FirstName, value); }
        public string LastName { get => _model.LastName; set => SetProperty(ref _model.LastName, value); }
        public string Nick { get => _model.Nick; set => SetProperty(ref _model.Nick, value); }
        public int PositiveRate { get => _model.PositiveRate; set => SetProperty(ref _model.PositiveRate, value); }
        public int NegativeRate { get => _model.NegativeRate; set => SetProperty(ref _model.NegativeRate, value); }
        public DateTime? BirthDate { get => _model.BirthDate; set => SetProperty(ref _model.BirthDate, value); }

        public int Padding { get => _padding; set => SetProperty(ref _padding, value); }

        public UserBasicViewModel()
        {
            _model = new UserBasicModel();
            Padding = 20;
        }

        public UserBasicViewModel(long userId)
        {
            _model = new UserBasicModel();
            // Goes through the Id setter so the icon fetch starts; Padding stays 0 in this
            // constructor.
            Id = userId;
        }

        /// <summary>
        /// Async void and not awaited: the UserImage setter announces the icon when it arrives, and
        /// if Id is set again, whichever fetch finishes last decides the image.
        /// </summary>
        private async void SetImage()
        {
            UserImage = await App.MainRoot.GetUserIcon(_model.Id);
        }
    }
}
