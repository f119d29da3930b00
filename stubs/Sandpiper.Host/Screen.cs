// Stand-in for the phone's screen: what is visible of the app (the page, the top popup, an open
// alert) as lines of text, and the views a typed line names.
using System;
using System.Collections.Generic;
using System.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Sandpiper.Host
{
    /// <summary>
    /// One visible thing: its text on the screen, the view behind it and, for a list item, its cell.
    /// </summary>
    public class Shown
    {
        public string Line;
        public string Text;
        public Element View;
        public Cell Cell;
        public ListView List;
        public int Group = -1;
        public int Index = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// The page the user sees: the Master or Detail of a MasterDetailPage, the current page of a
        /// NavigationPage.
        /// </summary>
        public static Page VisiblePage(Page page) => PageChain(page).LastOrDefault();

        /// <summary>
        /// The pages from the MainPage down to the visible one.
        /// </summary>
        public static List<Page> PageChain(Page page)
        {
            var chain = new List<Page>();
            while (page != null)
            {
                chain.Add(page);
                page = page is MasterDetailPage masterDetail ? (masterDetail.IsPresented ? masterDetail.Master : masterDetail.Detail)
                    : page is NavigationPage navigation ? navigation.CurrentPage
                    : null;
            }
            return chain;
        }

        public static Page TopPopup => PopupNavigation.Instance.PopupStack.LastOrDefault();

        /// <summary>
        /// The top layer's things: the popup when one is shown, else the page.
        /// </summary>
        public static List<Shown> Things(Page mainPage)
        {
            var things = new List<Shown>();
            Page page = TopPopup ?? VisiblePage(mainPage);
            if (page != null)
            {
                Walk(page, things, null);
            }
            return things;
        }

        public static List<string> Render(Page mainPage, string alert)
        {
            var lines = new List<string>();
            Page page = VisiblePage(mainPage);
            if (page == null)
            {
                lines.Add("(no page)");
                return lines;
            }
            lines.Add("== " + (page.Title ?? page.GetType().Name) + " ==");
            if (mainPage is MasterDetailPage masterDetail && !masterDetail.IsPresented)
            {
                lines.Add("[Menu]");
            }
            lines.AddRange(Lines(page));
            Page popup = TopPopup;
            if (popup != null)
            {
                lines.Add("-- popup " + popup.GetType().Name + " --");
                lines.AddRange(Lines(popup));
            }
            if (alert != null)
            {
                lines.Add(alert);
            }
            return lines;
        }

        private static IEnumerable<string> Lines(Page page)
        {
            var things = new List<Shown>();
            Walk(page, things, null);
            return things.Where(t => t.Line != null).Select(t => t.Line);
        }

        private static void Walk(Element element, List<Shown> things, Shown item)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            string text = Describe(element);
            if (text != null)
            {
                var shown = new Shown { Text = text, Line = text, View = element };
                if (item != null)
                {
                    shown.Cell = item.Cell;
                    shown.List = item.List;
                    shown.Group = item.Group;
                    shown.Index = item.Index;
                    shown.Line = null;
                    if (item.Line == null)
                    {
                        item.Line = "- " + text;
                        things.Add(item);
                    }
                    else
                    {
                        item.Line += " | " + text;
                    }
                }
                things.Add(shown);
            }
            switch (element)
            {
                case ListView list:
                    WalkList(list, things);
                    return;
                case ContentPage contentPage:
                    if (contentPage.Content != null)
                    {
                        Walk(contentPage.Content, things, item);
                    }
                    return;
            }
            foreach (Element child in ((IElementController)element).LogicalChildren.ToList())
            {
                Walk(child, things, item);
            }
        }

        private static void WalkList(ListView list, List<Shown> things)
        {
            ITemplatedItemsList<Cell> items = list.TemplatedItems;
            if (list.IsGroupingEnabled)
            {
                for (int g = 0; g < items.Count; g++)
                {
                    WalkCell(items[g], list, things, g, -1);
                    var group = items.GetGroup(g);
                    for (int i = 0; i < group.Count; i++)
                    {
                        WalkCell(group[i], list, things, g, i);
                    }
                }
            }
            else
            {
                for (int i = 0; i < items.Count; i++)
                {
                    WalkCell(items[i], list, things, -1, i);
                }
            }
        }

        private static void WalkCell(Cell cell, ListView list, List<Shown> things, int group, int index)
        {
            var item = new Shown { Cell = cell, List = list, Group = group, Index = index, View = list };
            if (cell is ViewCell viewCell && viewCell.View != null)
            {
                Walk(viewCell.View, things, item);
            }
            else if (cell is TextCell textCell)
            {
                item.Text = textCell.Text;
                item.Line = "- " + textCell.Text + (string.IsNullOrEmpty(textCell.Detail) ? "" : " | " + textCell.Detail);
                things.Add(item);
            }
        }

        private static string Describe(Element element)
        {
            bool tappable = element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
            switch (element)
            {
                case Label label:
                    string text = label.Text ?? label.FormattedText?.ToString();
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        return null;
                    }
                    return tappable ? "[" + text + "]" : text;
                case Button button:
                    return "[" + button.Text + "]" + (button.IsEnabled ? "" : " (disabled)");
                case Entry entry:
                    return "{" + Name(entry, entry.Placeholder) + ": " + (entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('*', entry.Text.Length) : entry.Text) + "}";
                case Editor editor:
                    return "{" + Name(editor, editor.Placeholder) + ": " + editor.Text + "}";
                case Switch toggle:
                    return "(" + (toggle.IsToggled ? "x" : " ") + ") " + Name(toggle, null);
                case Picker picker:
                    return "{" + Name(picker, picker.Title) + " v " + picker.SelectedItem + "}";
                case DatePicker datePicker:
                    object date = datePicker is Sandpiper.Controls.NullableDatePicker nullable ? (object)nullable.Date?.ToString("MM/dd/yyyy") ?? nullable.DefaultText : datePicker.Date.ToString("MM/dd/yyyy");
                    return "{" + Name(datePicker, null) + ": " + date + "}";
                case ActivityIndicator indicator:
                    return indicator.IsRunning ? "(busy)" : null;
                case Image image when tappable:
                    return "[" + Name(image, null) + "]";
                default:
                    return null;
            }
        }

        private static string Name(Element element, string fallback)
        {
            return !string.IsNullOrEmpty(fallback) ? fallback
                : !string.IsNullOrEmpty(element.AutomationId) ? element.AutomationId
                : element.StyleId ?? element.GetType().Name;
        }

        /// <summary>
        /// Finds what a typed line names: the x:Name, placeholder, title or text, first exactly,
        /// then as part of the text, ignoring case.
        /// </summary>
        public static Shown Find(List<Shown> things, string name, Func<Shown, bool> kind)
        {
            var candidates = things.Where(kind).ToList();
            return candidates.FirstOrDefault(t => Names(t.View).Any(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
                ?? candidates.FirstOrDefault(t => t.Text != null && t.Text.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        public static IEnumerable<string> Names(Element element)
        {
            yield return element.StyleId;
            yield return element.AutomationId;
            switch (element)
            {
                case Label label: yield return label.Text; break;
                case Button button: yield return button.Text; break;
                case Entry entry: yield return entry.Placeholder; break;
                case Editor editor: yield return editor.Placeholder; break;
                case Picker picker: yield return picker.Title; break;
            }
        }
    }
}
