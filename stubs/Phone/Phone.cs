// Stand-in for the phone platform (renderer and activity): runs a Xamarin.Forms app headless on a
// single-threaded UI loop, sends the page lifecycle a renderer would, and lets a user drive the app
// through a text screen (Screen.cs) and typed commands (Commands.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PhoneDevice;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
    public sealed partial class Phone : IDisposable
    {
        const int QuietMs = 50, IdleTimeoutMs = 10000;
        static Phone running;

        readonly UiLoop loop = new UiLoop();
        readonly PlatformServices services;
        readonly SynchronizationContext previousContext = SynchronizationContext.Current;
        readonly List<Dialog> dialogs = new List<Dialog>();
        readonly List<string> notes = new List<string>();
        List<Page> onScreen = new List<Page>();
        Application app;

        sealed class Dialog
        {
            public string Kind, Title, Message, Text;
            public List<string> Buttons;
            public Action<string> Close; // the chosen button, or null when dismissed
        }

        Phone()
        {
            running?.Dispose();
            running = this;
            SynchronizationContext.SetSynchronizationContext(loop);
            services = new PlatformServices(loop);
            Device.PlatformServices = services;
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
            DependencyService.RegisterSingleton<IDeserializer>(new MemoryDeserializer());
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (_, a) => Open(new Dialog
            {
                Kind = "alert", Title = a.Title, Message = a.Message,
                Buttons = new[] { a.Cancel, a.Accept }.Where(b => b != null).ToList(),
                Close = b => a.SetResult(b != null && b == a.Accept),
            }));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (_, a) => Open(new Dialog
            {
                Kind = "choose", Title = a.Title,
                Buttons = (a.Buttons ?? Enumerable.Empty<string>()).Append(a.Destruction).Append(a.Cancel).Where(b => b != null).ToList(),
                Close = b => a.SetResult(b),
            }));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (_, a) =>
            {
                var dialog = new Dialog { Kind = "prompt", Title = a.Title, Message = a.Message, Text = a.InitialValue ?? "" };
                dialog.Buttons = new[] { a.Cancel, a.Accept }.Where(b => b != null).ToList();
                dialog.Close = b => a.SetResult(b != null && b == a.Accept ? dialog.Text : null);
                Open(dialog);
            });
        }

        void Open(Dialog dialog) => dialogs.Add(dialog);

        public static Phone Start(Func<Application> createApp)
        {
            var phone = new Phone();
            try
            {
                phone.app = createApp();
                // As a renderer does: a scroll request is done at once, so ScrollToAsync completes.
                phone.app.DescendantAdded += (s, e) => { if (e.Element is ScrollView scroll) scroll.ScrollToRequested += (o, a) => ((IScrollViewController)scroll).SendScrollFinished(); };
                Application.Current = phone.app;
                phone.loop.Execute(phone.app.SendStart);
                phone.PumpUntilIdle();
                return phone;
            }
            catch
            {
                phone.Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            if (running != this) return;
            running = null;
            ClosePopups();
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            MessagingCenter.Unsubscribe<Page, PromptArguments>(this, Page.PromptSignalName);
            // The process ends: the app's own subscriptions go too, or its pages would answer the next app's messages.
            typeof(MessagingCenter).GetMethod("ClearSubscribers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
            Application.Current = null;
            Device.PlatformServices = null;
            Device.Info = null;
            DeviceIO.Reset();
            SynchronizationContext.SetSynchronizationContext(previousContext);
        }

        /// <summary>The page the user sees: the top modal page or the main page, followed into the menu when it is open, the current tab and the top of navigation.</summary>
        public Page CurrentPage
        {
            get
            {
                var page = TopPage();
                while (true)
                {
                    if (page is FlyoutPage flyout)
                        page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                    else if (page is IPageContainer<Page> container && container.CurrentPage != null)
                        page = container.CurrentPage;
                    else
                        return page;
                }
            }
        }

        Page TopPage()
        {
            var modals = app?.NavigationProxy.ModalStack;
            return modals != null && modals.Count > 0 ? modals[modals.Count - 1] : app?.MainPage;
        }

        // Pages a renderer would have on screen: the flyout (even closed) and the detail, the current
        // page of each container, and the open popups.
        List<Page> PagesOnScreen()
        {
            var pages = new List<Page>();
            void Add(Page page)
            {
                if (page == null || pages.Contains(page)) return;
                pages.Add(page);
                if (page is FlyoutPage flyout)
                {
                    Add(flyout.Flyout);
                    Add(flyout.Detail);
                }
                else if (page is IPageContainer<Page> container)
                    Add(container.CurrentPage);
            }
            Add(TopPage());
            foreach (var popup in Popups())
                Add(popup);
            return pages;
        }

        // Sends Disappearing to pages that left (leaf first) and Appearing to pages that came (root
        // first), again while OnAppearing keeps navigating.
        void UpdateLifecycle()
        {
            // A real platform keeps sending lifecycle events as long as pages change. Here at most
            // 10 rounds run per call, so a page that navigates again in every OnAppearing leaves
            // the rest for the next pump.
            for (var pass = 0; pass < 10; pass++)
            {
                var now = PagesOnScreen();
                var gone = onScreen.Where(p => !now.Contains(p)).Reverse().ToList();
                var come = now.Where(p => !onScreen.Contains(p)).ToList();
                if (gone.Count == 0 && come.Count == 0) return;
                onScreen = now;
                foreach (var page in gone)
                    loop.Execute(page.SendDisappearing);
                foreach (var page in come)
                    page.IsPlatformEnabled = true;
                foreach (var page in come)
                    loop.Execute(page.SendAppearing);
            }
        }

        bool WaitingForUser => dialogs.Count > 0 || DeviceIO.Waiting.Any() || Popups().Any();

        bool PumpUntilIdle()
        {
            var end = DateTime.UtcNow.AddMilliseconds(IdleTimeoutMs);
            while (DateTime.UtcNow < end)
            {
                if (loop.RunOne(10)) continue;
                UpdateLifecycle();
                if (loop.HasQueued) continue;
                // A real phone never waits for the app. Here the pump stops once 50 ms pass with
                // no work, provided no operation is pending or a dialog, device request or popup
                // waits for the user; after 10 s it gives up with a note.
                if ((DateTime.UtcNow - loop.LastWork).TotalMilliseconds >= QuietMs && (loop.PendingOperations == 0 || WaitingForUser))
                    return true;
            }
            notes.Add($"(the app is still busy after {IdleTimeoutMs / 1000} s)");
            return false;
        }

        public void Pump(int milliseconds)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            for (var left = milliseconds; left > 0; left = (int)(end - DateTime.UtcNow).TotalMilliseconds)
            {
                loop.RunOne(Math.Min(left, 20));
                UpdateLifecycle();
            }
        }

        public bool WaitUntil(Func<bool> condition, int timeoutMs = 15000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.UtcNow >= end) return false;
                loop.RunOne(10);
                UpdateLifecycle();
            }
            return true;
        }

        /// <summary>The text screen on stdin/stdout: prints the screen, then runs each command until `quit` or the end of input.</summary>
        public static void RunConsole(Func<Application> createApp)
        {
            using (var phone = Start(createApp))
            {
                Console.WriteLine(phone.Screen());
                while (!phone.services.Quit)
                {
                    if (!Console.IsInputRedirected) Console.Write("> ");
                    var line = Console.ReadLine();
                    if (line == null || line.Trim() == "quit") break;
                    if (line.Trim().Length == 0) continue;
                    if (Console.IsInputRedirected) Console.WriteLine("> " + line.Trim());
                    Console.WriteLine(phone.Run(line));
                }
            }
        }
    }
}
