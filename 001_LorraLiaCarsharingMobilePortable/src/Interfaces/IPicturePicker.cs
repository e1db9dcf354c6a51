using System;
using System.Threading.Tasks;

namespace LorraLia.Carsharing.Mobile.Portable.Interfaces
{
    /// <summary>
    /// Lets the user pick a picture. The picture comes through YourEvent, with an
    /// ImageTaskContainer as the sender.
    /// </summary>
    public interface IPicturePicker
    {
        event EventHandler YourEvent;
        void ResetEventHendlersList();
        Task GetImageStreamAsync();
    }
}
