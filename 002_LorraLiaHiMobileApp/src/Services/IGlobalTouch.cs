/*
 * Contract to subscribe and unsubscribe EventHandler callbacks and to signal a screen tap.
 */
using System;

namespace LorraLia.Hi.MobileApp.Services
{
	public interface IGlobalTouch
	{
		void Subscribe (EventHandler handler);
		void Unsubscribe (EventHandler handler);
		void TapScreen();
	}
}
