// Stand-in for the phone's display: the current page, its top popup, an open dialog and what
// the device shows, written as text, one element a line, indented by depth.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using PhoneDevice;
using Xamarin.Forms;

namespace PhoneHost
{
    public sealed partial class Phone
    {
        readonly List<string> shown = new List<string>();
        readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> realized = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();
        readonly ConditionalWeakTable<View, object> itemOfView = new ConditionalWeakTable<View, object>();

        // What is on screen, and what the user can reach there by name or text.
        sealed class Shot
        {
            public readonly List<string> Lines = new List<string>();
            // Rank 0: a name (StyleId, AutomationId); 1: a text the user sees; 2: the element's type.
            public readonly List<(object Target, string Key, int Rank)> Targets = new List<(object, string, int)>();

            public void Reach(object target, string key, int rank = 1)
            {
                if (!string.IsNullOrWhiteSpace(key)) Targets.Add((target, key.Trim(), rank));
            }
        }

        public string Screen()
        {
            var text = new StringBuilder();
            foreach (var line in Take().Lines)
                text.AppendLine(line);
            var dialog = dialogs.LastOrDefault();
            if (dialog != null)
            {
                text.AppendLine($"-- {dialog.Kind}: {dialog.Title} --");
                if (!string.IsNullOrEmpty(dialog.Message)) text.AppendLine(dialog.Message);
                if (dialog.Text != null) text.AppendLine($"text: {Quote(dialog.Text)}");
                text.AppendLine(string.Join(" ", dialog.Buttons.Select(b => $"[{b}]")) + "  (answer BUTTON)");
            }
            shown.AddRange(DeviceIO.TakeShown());
            foreach (var line in shown)
                text.AppendLine("device: " + line);
            foreach (var kind in DeviceIO.Waiting.Distinct())
                text.AppendLine($"device waits: {kind}  ({kind} VALUE)");
            if (app?.NavigationProxy.NavigationStack.Count > 0)
                text.AppendLine("error: a page was pushed outside a NavigationPage; a phone would refuse it");
            foreach (var line in loop.Errors)
                text.AppendLine("error: " + line);
            foreach (var line in notes)
                text.AppendLine(line);
            return text.ToString().TrimEnd('\n');
        }

        // The screen as lines and reachable targets: only the top popup when one is open.
        Shot Take()
        {
            var shot = new Shot();
            var page = CurrentPage;
            if (page == null)
            {
                shot.Lines.Add("(no page)");
                return shot;
            }
            shot.Lines.Add(string.IsNullOrEmpty(page.Title) ? $"== ({page.GetType().Name}) ==" : $"== {page.Title} ({page.GetType().Name}) ==");
            var toolbar = new List<ToolbarItem>();
            for (var p = TopPage(); p != null;)
            {
                toolbar.AddRange(p.ToolbarItems);
                if (p is FlyoutPage flyout)
                {
                    shot.Lines.Add(flyout.IsPresented ? "menu: open" : "menu: closed");
                    p = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                }
                else if (p is NavigationPage navigation)
                {
                    var stack = navigation.Navigation.NavigationStack;
                    if (stack.Count > 1) shot.Lines.Add("back: " + (stack[stack.Count - 2].Title ?? $"({stack[stack.Count - 2].GetType().Name})"));
                    p = navigation.CurrentPage;
                }
                else if (p is TabbedPage || p is CarouselPage)
                {
                    var children = ((IElementController)p).LogicalChildren.OfType<Page>().ToList();
                    var current = ((IPageContainer<Page>)p).CurrentPage;
                    shot.Lines.Add("tabs: " + string.Join(" | ", children.Select(c => c == current ? $"[{c.Title}]" : c.Title)));
                    foreach (var child in children) shot.Reach(child, child.Title);
                    p = current;
                }
                else
                    p = null;
            }
            if (toolbar.Count > 0)
                shot.Lines.Add("toolbar: " + string.Join(" ", toolbar.Select(t => $"[{t.Text}]")));
            var popup = Popups().LastOrDefault();
            if (popup != null)
            {
                // Only the popup can be reached while it is open.
                Walk(page, 0, shot.Lines, new Shot());
                shot.Lines.Add($"-- popup ({popup.GetType().Name}) --");
                Walk(popup, 0, shot.Lines, shot);
            }
            else
            {
                foreach (var item in toolbar) shot.Reach(item, item.Text);
                Walk(page, 0, shot.Lines, shot);
            }
            return shot;
        }

        void Walk(Element element, int depth, List<string> lines, Shot shot, bool compact = false)
        {
            if (element is VisualElement visual && !visual.IsVisible) return;
            if (!(element is Page))
            {
                var name = element.StyleId ?? element.AutomationId;
                shot.Reach(element, element.StyleId, 0);
                shot.Reach(element, element.AutomationId, 0);
                for (var type = element.GetType(); type != null && type != typeof(View); type = type.BaseType)
                    shot.Reach(element, type.Name, 2); // also a subclass by its base's name ("Entry", "ListView")
                var text = Describe(element, shot);
                if (compact && element is Label && text != null) text = text.Substring(1, text.Length - 2);
                if (text == null && name != null && !compact) text = element.GetType().Name;
                if (text != null)
                {
                    lines.Add(compact ? text : new string(' ', 2 * depth) + (name != null ? name + ": " : "") + text);
                    depth++;
                }
            }
            if (element is ListView list)
            {
                var controller = (IListViewController)list;
                if (controller.HeaderElement != null) Walk(controller.HeaderElement, depth, lines, shot, compact);
                var items = list.TemplatedItems;
                for (var i = 0; i < items.Count; i++)
                {
                    if (list.IsGroupingEnabled)
                    {
                        var group = ((ITemplatedItemsList<Cell>)items).GetGroup(i);
                        Row(group.HeaderContent, "# ", depth, lines, shot, compact);
                        foreach (var cell in group) Row(cell, "- ", depth, lines, shot, compact);
                    }
                    else
                        Row(items[i], "- ", depth, lines, shot, compact);
                }
                if (controller.FooterElement != null) Walk(controller.FooterElement, depth, lines, shot, compact);
            }
            else if (element is ItemsView itemsView)
            {
                foreach (var view in Realize(itemsView))
                {
                    var parts = new List<string>();
                    Walk(view, 0, parts, shot, true);
                    if (parts.Count > 0) lines.Add((compact ? "" : new string(' ', 2 * depth)) + "- " + string.Join(" | ", parts));
                }
            }
            else if (!WalkPackageView(element, depth, lines, shot, compact))
                foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                    Walk(child, depth, lines, shot, compact);
        }

        void Row(Cell cell, string mark, int depth, List<string> lines, Shot shot, bool compact)
        {
            if (cell == null) return;
            string text;
            switch (cell)
            {
                case TextCell t:
                    text = string.IsNullOrEmpty(t.Detail) ? t.Text : $"{t.Text} | {t.Detail}";
                    shot.Reach(cell, t.Text);
                    break;
                case SwitchCell s:
                    text = $"{s.Text} {(s.On ? "on" : "off")}";
                    break;
                case EntryCell e:
                    text = $"{e.Label} {Quote(e.Text)}";
                    break;
                case ViewCell v when v.View != null:
                    var parts = new List<string>();
                    Walk(v.View, 0, parts, shot, true);
                    text = string.Join(" | ", parts);
                    break;
                default:
                    text = cell.BindingContext?.ToString();
                    break;
            }
            shot.Reach(cell, text);
            lines.Add((compact ? "" : new string(' ', 2 * depth)) + mark + text);
        }

        // A CollectionView/CarouselView's items, built from its template as its renderer would, once per item.
        IEnumerable<View> Realize(ItemsView view)
        {
            if (view.ItemsSource == null) yield break;
            var cache = realized.GetOrCreateValue(view);
            var items = view.ItemsSource.Cast<object>().ToList();
            foreach (var gone in cache.Keys.Except(items).ToList())
            {
                view.RemoveLogicalChild(cache[gone]);
                cache.Remove(gone);
            }
            foreach (var item in items)
            {
                if (item == null) continue;
                // Each item of ItemsSource gets its own view, built once and kept until the item
                // leaves the source, so every item is shown. The platform renderers build views
                // only for the items in view and reuse them while scrolling.
                if (!cache.TryGetValue(item, out var content))
                {
                    var template = view.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, view) : view.ItemTemplate;
                    content = template?.CreateContent() as View ?? new Label { Text = item.ToString() };
                    content.BindingContext = item;
                    view.AddLogicalChild(content);
                    cache[item] = content;
                    itemOfView.AddOrUpdate(content, item);
                }
                yield return content;
            }
        }

        string Describe(Element element, Shot shot)
        {
            switch (element)
            {
                case Label label:
                    var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                    shot.Reach(label, text);
                    // Tappable parts of a formatted text, by their own text.
                    foreach (var span in label.FormattedText?.Spans.Where(s => s.GestureRecognizers.Count > 0) ?? Enumerable.Empty<Span>()) shot.Reach(span, span.Text);
                    return string.IsNullOrEmpty(text) ? null : Quote(text);
                case Entry entry:
                    shot.Reach(entry, entry.Placeholder);
                    return $"{entry.GetType().Name} {Quote(entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text)}{Hint(entry.Placeholder)}";
                case InputView input:
                    shot.Reach(input, input.Placeholder);
                    return $"{input.GetType().Name} {Quote(input.Text)}{Hint(input.Placeholder)}";
                case Button button:
                    shot.Reach(button, button.Text);
                    return $"[{button.Text}]" + (button.IsEnabled ? "" : " (disabled)");
                case ImageButton imageButton:
                    if (imageButton.Source != null) shot.Reach(imageButton, Source(imageButton.Source));
                    return $"[image {Source(imageButton.Source)}]" + (imageButton.IsEnabled ? "" : " (disabled)");
                case Switch toggle:
                    return "Switch " + (toggle.IsToggled ? "on" : "off");
                case CheckBox check:
                    return "CheckBox " + (check.IsChecked ? "[x]" : "[ ]");
                case RadioButton radio:
                    shot.Reach(radio, radio.Content?.ToString());
                    return $"RadioButton {Quote(radio.Content?.ToString())} " + (radio.IsChecked ? "(x)" : "( )");
                case Picker picker:
                    shot.Reach(picker, picker.Title);
                    return $"Picker {Quote(picker.Title)}: " + string.Join(" | ", picker.Items.Select((item, i) => i == picker.SelectedIndex ? $"{i}:[{item}]" : $"{i}:{item}"));
                case DatePicker date:
                    return $"DatePicker {date.Date:yyyy-MM-dd}";
                case TimePicker time:
                    return $"TimePicker {time.Time:hh\\:mm}";
                case Image image when image.GetType().GetProperty("BarcodeValue")?.GetValue(image) is string code:
                    return "QR " + Quote(code); // a barcode view: what its picture encodes, as a scanner reads it
                case Image image:
                    if (image.Source != null) shot.Reach(image, Source(image.Source)); // a tappable picture, by its file or "(picture)"
                    return image.Source == null ? null : "Image " + Source(image.Source);
                case ActivityIndicator busy:
                    return busy.IsRunning ? "(busy)" : null;
                case SwipeView swipe:
                    // The actions a swipe uncovers on the row.
                    var swipeItems = swipe.LeftItems.Concat(swipe.RightItems).OfType<SwipeItem>().ToList();
                    foreach (var swipeItem in swipeItems) shot.Reach(swipeItem, swipeItem.Text);
                    return "swipe: " + string.Join(" ", swipeItems.Select(i => $"[{i.Text}]"));
                case WebView web:
                    return "WebView " + (web.Source is UrlWebViewSource url ? url.Url : "(html)");
                case View player when player.GetType().GetProperty("Source")?.PropertyType == typeof(string):
                    // An app's own media view (a video player), which its renderer plays from the file.
                    return "Player " + player.GetType().GetProperty("Source").GetValue(player);
            }
            return null;
        }

        static string Source(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file: return file.File;
                case UriImageSource uri: return uri.Uri?.ToString();
                case FontImageSource font: return font.Glyph;
                case null: return "(none)";
                default: return "(picture)";
            }
        }

        static string Hint(string placeholder) => string.IsNullOrEmpty(placeholder) ? "" : $" ({placeholder})";

        static string Quote(string text) => "\"" + (text ?? "").Replace("\r", "").Replace("\n", "\\n") + "\"";
    }
}
