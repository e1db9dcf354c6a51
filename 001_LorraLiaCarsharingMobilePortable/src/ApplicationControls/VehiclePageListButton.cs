/*
 * Builds a read-only card for one history entry. It stacks five black labels, each a caption and a
 * value joined by a space, and makes the stack the view's content.
 */
using LorraLia.Carsharing.Mobile.Portable.Resources;
using Scooter.Repo.Shared.ScooterServices.Common;
using Xamarin.Forms;

namespace LorraLia.Carsharing.Mobile.Portable.ApplicationControls
{
    /// <summary>
    /// One rental of the user's history: start and end, the vehicle, distance and cost.
    /// </summary>
    public class VehiclePageListButton : ContentView
    {
        public VehiclePageListButton(UserHistoryDto userHistory)
        {
            var layout = new StackLayout { Spacing = 0, Margin = new Thickness(20, 0, 20, 10) };
            // Both times use the pattern yy-MM-dd HH:mm:ss, so the year has two digits. EndTime is
            // nullable: when a rental has no end, `?.` yields null and the label shows only the
            // caption and a trailing space.
            layout.Children.Add(CreateLabel(AppResources.VehiclePageListButton_Start, userHistory.StartTime.ToString("yy-MM-dd HH:mm:ss")));
            layout.Children.Add(CreateLabel(AppResources.VehiclePageListButton_End, userHistory.EndTime?.ToString("yy-MM-dd HH:mm:ss")));
            layout.Children.Add(CreateLabel(AppResources.VehiclePageListButton_RegistrationNumber, userHistory.RegisterNumber));
            layout.Children.Add(CreateLabel(AppResources.VehiclePageListButton_VehicleNumber, userHistory.DeviceNumber));
            // Here the distance text is the caption and the cost is the value. N2 gives two
            // decimals in the current culture, so 12.5 shows as 12.50 before the currency word.
            layout.Children.Add(CreateLabel(userHistory.DistanceText, userHistory.TotalCost.ToString("N2") + " " + AppResources.Common_PLN));
            Content = layout;
        }

        private static Label CreateLabel(string caption, string value)
        {
            // String concatenation treats a null value as empty, so a missing value still gives a
            // label.
            return new Label { Text = caption + " " + value, FontSize = 15, TextColor = Color.Black };
        }
    }
}
