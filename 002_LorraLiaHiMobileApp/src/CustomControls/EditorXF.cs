/*
 * Editor that keeps the width it first gets from layout and stops its height request at 100 as
 * text changes. AnchorY = 1 anchors transforms at the bottom edge.
 */
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.CustomControls
{
    public class EditorXF : Editor
    {
        double? baseWidth = null;              // the Width that the Editor was initially requestedwith

        public EditorXF()
        {
            TextChanged += EditorXF_TextChanged;
            AnchorY = 1;
        }

        private void EditorXF_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Width is only captured once positive, because before the first layout pass Width is
            // not yet a real size.
            if (!baseWidth.HasValue && Width > 0)
            {
                baseWidth = Width;
            }

            // This causes OnMeasure to be called
            InvalidateMeasure();

            if (baseWidth.HasValue)
            {
                WidthRequest = baseWidth.Value;
            }

            // Once the laid-out height reaches 100 the request is pinned at 100; below that
            // HeightRequest is left as it was.
            if (Height >= 100)
            {
                HeightRequest = 100;
            }
        }
    }
}
