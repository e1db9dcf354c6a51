// Stand-in for the user's hands on the phone: typed commands turned into what a renderer does on
// a touch (the renderer-facing members of Xamarin.Forms).
using System;
using System.Linq;
using PhoneDevice;
using Xamarin.Forms;

namespace PhoneHost
{
    public sealed partial class Phone
    {
        public const string Help = "commands: show | type NAME[ #N] TEXT | tap NAME-or-TEXT[ #N] | pick NAME INDEX-or-TEXT (a date yyyy-MM-dd, a time HH:mm) | check NAME | back | home | menu | answer BUTTON | refresh [NAME] | scroll [NAME] | KIND VALUE (what the device waits for) | position LAT,LON (the device moves) | pan [NAME] LAT,LON (drag a map there) | wait MS | quit";

        /// <summary>Runs one command, pumps until the app is idle and returns the new screen, or an error line for a bad command.</summary>
        public string Run(string command)
        {
            shown.Clear();
            notes.Clear();
            loop.Errors.Clear();
            command = command.Trim();
            var space = command.IndexOf(' ');
            var verb = space < 0 ? command : command.Substring(0, space);
            var rest = space < 0 ? "" : command.Substring(space + 1).Trim();
            Action action;
            try
            {
                action = Parse(verb, rest);
            }
            catch (CommandException e)
            {
                return "error: " + e.Message;
            }
            if (action != null) loop.Execute(action);
            PumpUntilIdle();
            return Screen();
        }

        bool inBackground;

        sealed class CommandException : Exception
        {
            public CommandException(string message) : base(message) { }
        }

        Action Parse(string verb, string rest)
        {
            if (DeviceIO.Waiting.Contains(verb))
                return () => DeviceIO.Answer(verb, rest);
            var dialog = dialogs.LastOrDefault();
            switch (verb)
            {
                case "show":
                    return null;
                case "position":
                    return () => DeviceIO.Position = rest.Length == 0 ? null : rest;
                case "wait":
                    if (!int.TryParse(rest, out var ms)) throw new CommandException("wait MS");
                    return () => Pump(ms);
                case "answer" when dialog == null:
                    throw new CommandException("no dialog is open");
                case "answer":
                case "tap" when dialog != null:
                    return Answer(dialog, rest);
                case "back" when dialog != null:
                    return () => Close(dialog, null);
                case "type" when dialog?.Text != null:
                    return () => dialog.Text = rest;
            }
            if (dialog != null)
                throw new CommandException($"a dialog is open: answer it ({string.Join(", ", dialog.Buttons)}) or go back");
            switch (verb)
            {
                case "type":
                    return Type(rest);
                case "tap":
                    return Tap(Find(rest, null));
                case "pick":
                    return Pick(rest);
                case "pan":
                    return Pan(rest);
                case "check":
                    var box = Find(rest, t => t is Switch || t is CheckBox);
                    if (box is Switch toggle) return () => toggle.SetValueFromRenderer(Switch.IsToggledProperty, !toggle.IsToggled);
                    var check = (CheckBox)box;
                    return () => check.SetValueFromRenderer(CheckBox.IsCheckedProperty, !check.IsChecked);
                case "back":
                    return Back;
                case "home":
                    // The home button: the app goes to the background, and comes back on the next press.
                    return () => { if (inBackground = !inBackground) app.SendSleep(); else app.SendResume(); };
                case "menu":
                    var flyout = PagesOnScreen().OfType<FlyoutPage>().FirstOrDefault() ?? throw new CommandException("this screen has no menu");
                    return () => flyout.IsPresented = !flyout.IsPresented;
                case "refresh":
                    var refreshable = Find(rest, t => t is ListView || t is RefreshView);
                    if (refreshable is RefreshView refreshView)
                        return () => refreshView.SetValueFromRenderer(RefreshView.IsRefreshingProperty, true);
                    var pulled = (ListView)refreshable;
                    if (!pulled.IsPullToRefreshEnabled) throw new CommandException("this list has no pull to refresh");
                    return ((IListViewController)pulled).SendRefreshing;
                case "scroll":
                    var scrolled = Find(rest, t => t is ListView || t is ItemsView);
                    // This raises RemainingItemsThresholdReached however many items are left. It
                    // does so even when RemainingItemsThreshold is -1, the Xamarin.Forms value
                    // that turns the event off.
                    if (scrolled is ItemsView itemsView) return itemsView.SendRemainingItemsThresholdReached;
                    var listView = (ListView)scrolled;
                    // A real list raises ItemAppearing for each cell that scrolls into view. Here
                    // only the last templated cell gets it, and an empty list does nothing.
                    var last = listView.TemplatedItems.LastOrDefault();
                    if (last == null) return null;
                    return () => ((IListViewController)listView).SendCellAppearing(last);
                default:
                    throw new CommandException($"unknown command \"{verb}\"; {Help}");
            }
        }

        // The target on screen with this name, else this text, else this text in any case, else of
        // this type (e.g. Entry); with no key, the first target of the kind. "KEY #N" takes the N-th of several alike, in screen order.
        object Find(string key, Func<object, bool> kind)
        {
            var targets = Take().Targets.Where(t => kind == null || kind(t.Target)).ToList();
            if (key.Length == 0 && kind != null && targets.Count > 0) return targets[0].Target;
            var nth = 1;
            var mark = key.LastIndexOf(" #", StringComparison.Ordinal);
            if (mark > 0 && int.TryParse(key.Substring(mark + 2), out nth))
                key = key.Substring(0, mark);
            else
                nth = 1;
            var found = new Func<(object Target, string Key, int Rank), bool>[]
            {
                t => t.Rank == 0 && t.Key == key,
                t => t.Rank == 1 && t.Key == key,
                t => t.Rank < 2 && string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase),
                t => t.Rank == 2 && t.Key == key,
            }.Select(match => targets.Where(match).Select(t => t.Target).Distinct().ElementAtOrDefault(nth - 1)).FirstOrDefault(t => t != null);
            return found ?? throw new CommandException($"nothing on the screen is called \"{key}\"" + (nth > 1 ? $" {nth} times" : ""));
        }

        Action Type(string rest)
        {
            // The name is the shortest leading part of the words that names a text field (a placeholder may hold spaces).
            for (var end = rest.IndexOf(' '); ; end = rest.IndexOf(' ', end + 1))
            {
                var key = end < 0 ? rest : rest.Substring(0, end);
                var text = end < 0 ? "" : rest.Substring(end + 1);
                var nth = text.Split(' ')[0];
                if (nth.Length > 1 && nth[0] == '#' && int.TryParse(nth.Substring(1), out _))
                {
                    key += " " + nth;
                    text = text.Substring(nth.Length).TrimStart(' ');
                }
                object target = null;
                try { target = Find(key, t => t is InputView); } catch (CommandException) when (end >= 0) { }
                if (target is InputView input)
                {
                    if (!input.IsEnabled || input.IsReadOnly) throw new CommandException($"\"{key}\" is read-only");
                    return () => input.SetValueFromRenderer(InputView.TextProperty, text);
                }
            }
        }

        Action Pick(string rest)
        {
            var space = rest.LastIndexOf(' ');
            if (space < 0) throw new CommandException("pick NAME INDEX");
            var value = rest.Substring(space + 1);
            var target = Find(rest.Substring(0, space), t => t is Picker || t is DatePicker || t is TimePicker);
            if (target is DatePicker date)
                return DateTime.TryParseExact(value, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out var day)
                    ? () => date.SetValueFromRenderer(DatePicker.DateProperty, day) : throw new CommandException("pick NAME yyyy-MM-dd");
            if (target is TimePicker time)
                return TimeSpan.TryParseExact(value, "h\\:mm", null, out var at)
                    ? () => time.SetValueFromRenderer(TimePicker.TimeProperty, at) : throw new CommandException("pick NAME HH:mm");
            var picker = (Picker)target;
            var index = int.TryParse(value, out var i) ? i : picker.Items.IndexOf(value);
            if (index < 0 || index >= picker.Items.Count) throw new CommandException($"the picker has no item {value}");
            return () => picker.SetValueFromRenderer(Picker.SelectedIndexProperty, index);
        }

        Action Tap(object target)
        {
            var packageTap = TapPackage(target);
            if (packageTap != null) return packageTap;
            switch (target)
            {
                case Span span:
                    return () =>
                    {
                        foreach (var gesture in span.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                            gesture.SendTapped(span.Parent?.Parent as View);
                    };
                case SwipeItem swipeItem:
                    return swipeItem.OnInvoked;
                case MenuItem item:
                    if (!((IMenuItemController)item).IsEnabled) throw new CommandException($"\"{item.Text}\" is disabled");
                    return ((IMenuItemController)item).Activate;
                case Page tab:
                    if (tab.Parent is CarouselPage carousel) return () => carousel.CurrentPage = (ContentPage)tab;
                    return () => ((TabbedPage)tab.Parent).CurrentPage = tab;
                case VisualElement visual when !visual.IsEnabled:
                    throw new CommandException("it is disabled");
            }
            for (var element = target as Element; element != null && !(element is Page); element = element.Parent)
            {
                switch (element)
                {
                    case Button button:
                        return () => { button.SendPressed(); button.SendReleased(); button.SendClicked(); };
                    case ImageButton imageButton:
                        return () => { imageButton.SendPressed(); imageButton.SendReleased(); imageButton.SendClicked(); };
                    case Switch toggle:
                        return () => toggle.SetValueFromRenderer(Switch.IsToggledProperty, !toggle.IsToggled);
                    case CheckBox check:
                        return () => check.SetValueFromRenderer(CheckBox.IsCheckedProperty, !check.IsChecked);
                    case RadioButton radio:
                        return () => radio.SetValueFromRenderer(RadioButton.IsCheckedProperty, true);
                    // Only recognizers needing a single tap fire. A recognizer with
                    // NumberOfTapsRequired of 2 or more never fires here, while a real phone fires
                    // it on that many quick taps.
                    case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any(g => g.NumberOfTapsRequired <= 1):
                        return () =>
                        {
                            foreach (var gesture in view.GestureRecognizers.OfType<TapGestureRecognizer>().Where(g => g.NumberOfTapsRequired <= 1).ToList())
                                gesture.SendTapped(view);
                        };
                    case Cell cell when cell.Parent is ListView list:
                        return () =>
                        {
                            var items = list.TemplatedItems;
                            if (list.IsGroupingEnabled)
                            {
                                var at = ((ITemplatedItemsList<Cell>)items).GetGroupAndIndexOfItem(cell.BindingContext);
                                list.NotifyRowTapped(at.Item1, at.Item2, cell);
                            }
                            else
                                list.NotifyRowTapped(items.IndexOf(cell), cell);
                        };
                    case View view when view.Parent is SelectableItemsView items && itemOfView.TryGetValue(view, out var item):
                        if (items.SelectionMode == SelectionMode.None) break;
                        // In SelectionMode.Multiple a real CollectionView adds the tapped item to
                        // SelectedItems. Here a tap replaces SelectedItem in any mode but None.
                        return () => items.SelectedItem = item;
                }
            }
            throw new CommandException("nothing happens on a tap there");
        }

        void Back()
        {
            var flyout = PagesOnScreen().OfType<FlyoutPage>().FirstOrDefault(f => f.IsPresented);
            if (PopupBack()) return;
            if (flyout != null)
            {
                flyout.IsPresented = false;
                return;
            }
            var top = TopPage();
            if (top == null || top.SendBackButtonPressed()) return;
            // With no modal page left, a real Android back press finishes the activity. Here the
            // app keeps running and only a note is added to the screen.
            if (app.NavigationProxy.ModalStack.Count > 0)
                app.NavigationProxy.PopModalAsync();
            else
                notes.Add("(back on the first page: the phone would close the app)");
        }

        Action Answer(Dialog dialog, string text)
        {
            var button = dialog.Buttons.FirstOrDefault(b => b == text)
                ?? dialog.Buttons.FirstOrDefault(b => string.Equals(b, text, StringComparison.OrdinalIgnoreCase))
                ?? (int.TryParse(text, out var n) && n >= 1 && n <= dialog.Buttons.Count ? dialog.Buttons[n - 1] : null)
                ?? throw new CommandException($"the dialog's buttons are: {string.Join(", ", dialog.Buttons)}");
            return () => Close(dialog, button);
        }

        void Close(Dialog dialog, string button)
        {
            dialogs.Remove(dialog);
            dialog.Close(button);
        }
    }
}
