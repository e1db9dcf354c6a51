/*
 * Pairs an image's data stream with the path of its file.
 */
using System.IO;
using Xamarin.Forms;

namespace LorraLia.Carsharing.Mobile.Portable.Models
{
    public class ImageTaskContainer
    {
        public Stream Stream { get; set; }
        public string FilePath { get; set; }
    }
}
