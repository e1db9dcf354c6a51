// Stand-in for Rg.Plugins.Popup's PopupNavigation: the stack of popups shown above the app's pages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
        event EventHandler Popped;
    }
}

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation : IPopupNavigation
    {
        readonly List<PopupPage> stack = new List<PopupPage>();

        public static IPopupNavigation Instance { get; } = new PopupNavigation();

        /// <summary>Raised after each popup leaves the stack.</summary>
        public event EventHandler Popped;

        /// <summary>The open popups, the top one last.</summary>
        public static IReadOnlyList<PopupPage> PopupStack => Instance.PopupStack;

        IReadOnlyList<PopupPage> IPopupNavigation.PopupStack => stack.ToList();

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            return Device.InvokeOnMainThreadAsync(() =>
            {
                // The popup takes the app's resources, as it is shown inside the app's window.
                if (page.Parent == null)
                    page.Parent = Application.Current;
                stack.Add(page);
                page.SendAppearing();
            });
        }

        public Task PopAsync(bool animate = true)
        {
            return Device.InvokeOnMainThreadAsync(() =>
            {
                if (stack.Count > 0)
                    Remove(stack[stack.Count - 1]);
            });
        }

        public Task PopAllAsync(bool animate = true)
        {
            return Device.InvokeOnMainThreadAsync(() =>
            {
                while (stack.Count > 0)
                    Remove(stack[stack.Count - 1]);
            });
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            return Device.InvokeOnMainThreadAsync(() =>
            {
                if (stack.Contains(page))
                    Remove(page);
            });
        }

        void Remove(PopupPage page)
        {
            stack.Remove(page);
            page.SendDisappearing();
            if (page.Parent == Application.Current)
                page.Parent = null;
            Popped?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// For the phone's renderer: the hardware back goes to the top popup, which closes unless
        /// its OnBackButtonPressed returns true. False when no popup is open.
        /// </summary>
        public static bool SendBackButtonPressed()
        {
            var top = PopupStack.LastOrDefault();
            if (top == null)
                return false;
            if (!top.SendBackButtonPressed())
                _ = Instance.RemovePageAsync(top);
            return true;
        }
    }
}
