/*
 * Id and display name for one picker entry.
 */
namespace LorraLia.Hi.MobileApp.Models
{
    public class PickerItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
