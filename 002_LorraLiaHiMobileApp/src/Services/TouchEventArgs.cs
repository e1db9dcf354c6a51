/*
 * Event arguments that carry no data beyond the base EventArgs.
 */
using System;

namespace LorraLia.Hi.MobileApp.Services
{
    public class TouchEventArgs : EventArgs
    {
        public TouchEventArgs()
        {
        }
    }
}
