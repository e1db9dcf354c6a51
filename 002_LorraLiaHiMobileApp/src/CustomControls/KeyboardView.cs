/*
 * Grid subclass with an empty constructor and no added members.
 */
using Xamarin.Forms;

namespace LorraLia.Hi.MobileApp.CustomControls
{
	public class KeyboardView : Grid
	{
		public KeyboardView()
		{
		}
	}
}
