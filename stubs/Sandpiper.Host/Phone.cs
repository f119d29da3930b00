// Stand-in for the phone that runs the app: it starts the portal stand-in, gives Xamarin.Forms its
// platform, creates the app, and does what a user's typed line asks (see Run).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Plugin.Fingerprint;
using Plugin.Media;
using Rg.Plugins.Popup.Services;
using Sandpiper.Analytics;
using Sandpiper.Interfaces;
using Sandpiper.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Sandpiper.Host
{
    public class Phone : IDisposable
    {
        private readonly WebApplication _portal;
        private readonly HashSet<Page> _appeared = new HashSet<Page>();
        private AlertArguments _alert;
        private ActionSheetArguments _sheet;
        private List<string> _lastScreen = new List<string>();
        private readonly bool _crashOnUnhandled;
        private bool _disposed;

        public UiThread Ui { get; }
        public HostPlatform Platform { get; }
        public App App { get; private set; }
        public string PortalUrl { get; }
        public string DeviceFolder { get; }

        /// <summary>
        /// Everything the phone printed (events such as "open <uri>", and screens), in order.
        /// </summary>
        public List<string> Output { get; } = new List<string>();

        public Action<string> Print { get; set; }

        /// <summary>
        /// Exceptions that escaped the app on the UI thread.
        /// </summary>
        public List<Exception> Crashes { get; } = new List<Exception>();

        /// <param name="deviceFolder">Where the phone keeps its accounts, settings and crash
        /// reports; a new temporary folder when null.</param>
        /// <param name="crashOnUnhandled">As on a phone, an exception that escapes the app ends the
        /// run (it is recorded as the last session's crash); else it is kept in Crashes.</param>
        public Phone(string deviceFolder = null, string platform = null, Action<string> print = null, bool crashOnUnhandled = false)
        {
            Print = print;
            _crashOnUnhandled = crashOnUnhandled;
            DeviceFolder = deviceFolder ?? Path.Combine(Path.GetTempPath(), "sandpiper-phone-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DeviceFolder);
            Environment.SetEnvironmentVariable("SANDPIPER_DEVICE_DIR", DeviceFolder);

            var started = PortalServer.Portal.StartAsync().GetAwaiter().GetResult();
            _portal = started.App;
            PortalUrl = started.BaseUrl;
            Environment.SetEnvironmentVariable("SANDPIPER_PORTAL_URL", PortalUrl);

            // Culture is fixed to en-US for threads that set none of their own, where a phone uses
            // the user's language and region, so dates and numbers format the same on every run.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-US");
            Ui = new UiThread(OnUnhandled);
            Platform = new HostPlatform(Ui, Write) { RuntimePlatform = platform ?? Device.iOS };
            Ui.Invoke(() =>
            {
                SynchronizationContext.SetSynchronizationContext(Ui);
                Device.PlatformServices = Platform;
                Device.Info = new HostDeviceInfo();
                // A new phone: no app of an earlier one listens any more, and its devices start afresh.
                typeof(MessagingCenter).GetMethod("ClearSubscribers", BindingFlags.NonPublic | BindingFlags.Static)?.Invoke(null, null);
                typeof(Connectivity).GetField(nameof(Connectivity.ConnectivityChanged), BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, null);
                typeof(Microsoft.AppCenter.Crashes.Crashes).GetField("_sessionPath", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, null);
                PortalServer.Portal.Offline = false;
                Connectivity.SwitchNetwork(true);
                CrossFingerprint.Answer(false);
                CrossMedia.NextPhoto = null;
                Geolocation.LastKnownLocation = null;
                Geocoding.PostalCode = null;
                while (PopupNavigation.Instance.PopupStack.Count > 0)
                {
                    PopupNavigation.Instance.PopAsync(false);
                }
                DependencyService.RegisterSingleton<ISystemResourcesProvider>(Platform);
                DependencyService.RegisterSingleton<IGAService>(new HostAnalytics(Write));
                DependencyService.RegisterSingleton<IDownloader>(new HostDownloader(Path.Combine(DeviceFolder, "Downloads"), Write));
                DependencyService.RegisterSingleton<IDPFViewer>(new HostPdfViewer(Write));
                // An alert or action sheet a page raises is only held here and never drawn; the
                // page's await on it continues only after an "answer" line sets its result, and
                // until then tap, type and pick refuse to act.
                MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => _alert = alert);
                MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, sheet) => _sheet = sheet);
                App = new App();
                App.SendStart();
            });
            Settle();
        }

        public Page MainPage => Ui.Invoke(() => App.MainPage);

        public string OpenAlert => _alert != null ? "-- alert: " + _alert.Title + " --\n" + _alert.Message + "\n" + string.Join(" ", new[] { _alert.Accept, _alert.Cancel }.Where(b => b != null).Select(b => "[" + b + "]"))
            : _sheet != null ? "-- choose: " + _sheet.Title + " --\n" + string.Join(" ", _sheet.Buttons.Concat(new[] { _sheet.Destruction, _sheet.Cancel }).Where(b => b != null).Select(b => "[" + b + "]"))
            : null;

        /// <summary>
        /// The screen as the user sees it now.
        /// </summary>
        public List<string> Show() => Ui.Invoke(() => Screen.Render(App.MainPage, OpenAlert
            ?? (CrossFingerprint.Prompt != null ? "-- fingerprint: " + CrossFingerprint.Prompt + " --" : null)));

        public string ScreenText => string.Join("\n", Show());

        /// <summary>
        /// Does what one typed line asks, waits until the app settles, and returns what it printed:
        /// the events, then the screen when it changed (always for "show").
        /// </summary>
        public List<string> Run(string line)
        {
            int start = Output.Count;
            string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return new List<string>();
            }
            string rest = words.Length > 1 ? words[1] : "";
            try
            {
                switch (words[0].ToLowerInvariant())
                {
                    case "show": break;
                    case "type": Type(rest); break;
                    case "tap": Tap(rest); break;
                    case "pick": Pick(rest); break;
                    case "back": Back(); break;
                    case "answer": Answer(rest); break;
                    case "photo": CrossMedia.NextPhoto = Path.GetFullPath(rest); break;
                    case "network":
                        PortalServer.Portal.Offline = rest.Trim() != "on";
                        Ui.Invoke(() => Connectivity.SwitchNetwork(!PortalServer.Portal.Offline));
                        break;
                    case "finger":
                        if (!CrossFingerprint.Answer(rest.Trim() == "ok")) Write("no fingerprint prompt is open");
                        break;
                    case "location": Location(rest); break;
                    case "scan": Scan(rest); break;
                    default: Write("unknown line: " + line); break;
                }
            }
            catch (HostException ex)
            {
                Write(ex.Message);
            }
            Settle();
            var screen = Show();
            if (words[0] == "show" || !screen.SequenceEqual(_lastScreen))
            {
                _lastScreen = screen;
                foreach (string shown in screen)
                {
                    Write(shown);
                }
            }
            return Output.Skip(start).ToList();
        }

        private void Type(string rest)
        {
            Ui.Invoke(() =>
            {
                var (thing, text) = FindNamed(rest, t => t.View is InputView || t.View is DatePicker, "field");
                var view = (VisualElement)thing.View;
                Focus(view, true);
                switch (view)
                {
                    case DatePicker datePicker:
                        datePicker.Date = DateTime.Parse(text, CultureInfo.InvariantCulture);
                        break;
                    case Entry entry:
                        entry.Text = text;
                        // Each typed entry also raises Completed, as if return were pressed; on a
                        // phone Completed comes only when the user presses return.
                        entry.SendCompleted();
                        break;
                    case Editor editor:
                        editor.Text = text;
                        break;
                }
                Focus(view, false);
            });
        }

        private void Tap(string name)
        {
            if (name.Equals("menu", StringComparison.OrdinalIgnoreCase) && MainPage is MasterDetailPage menuPage && Screen.TopPopup == null)
            {
                Ui.Invoke(() => menuPage.IsPresented = true);
                return;
            }
            Ui.Invoke(() =>
            {
                var thing = Screen.Find(Things(), name, t => t.View is Button || t.View is Xamarin.Forms.Switch || t.Cell != null || TapsOf(t.View) != null)
                    ?? throw new HostException("nothing '" + name + "' to tap");
                switch (thing.View)
                {
                    case Button button:
                        // A tap on a disabled button is reported as an error line, where on a
                        // phone the tap simply does nothing.
                        if (!button.IsEnabled) throw new HostException("'" + name + "' is disabled");
                        ((IButtonController)button).SendClicked();
                        return;
                    case Xamarin.Forms.Switch toggle:
                        toggle.IsToggled = !toggle.IsToggled;
                        return;
                }
                var tapped = TapsOf(thing.View);
                if (tapped != null)
                {
                    tapped.GestureRecognizers.OfType<TapGestureRecognizer>().ToList().ForEach(tap => tap.SendTapped(tapped));
                    return;
                }
                if (thing.Cell != null)
                {
                    if (thing.Group >= 0 && thing.Index < 0)
                    {
                        // A group header row of a grouped list is refused, since row tapped is
                        // raised here only for item rows.
                        throw new HostException("'" + name + "' is a group header and takes no tap");
                    }
                    if (thing.Group >= 0)
                    {
                        thing.List.NotifyRowTapped(thing.Group, thing.Index, thing.Cell);
                    }
                    else
                    {
                        thing.List.NotifyRowTapped(thing.Index, thing.Cell);
                    }
                    return;
                }
                throw new HostException("'" + name + "' takes no tap");
            });
        }

        /// <summary>
        /// The view itself, or the nearest one around it, that has a tap gesture.
        /// </summary>
        private static View TapsOf(Element element)
        {
            for (; element != null && !(element is Page) && !(element is ListView); element = element.Parent)
            {
                if (element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                {
                    return view;
                }
            }
            return null;
        }

        private void Pick(string rest)
        {
            Ui.Invoke(() =>
            {
                var (thing, item) = FindNamed(rest, t => t.View is Picker, "picker");
                var picker = (Picker)thing.View;
                string name = picker.Title ?? picker.StyleId;
                var items = picker.Items.ToList();
                int index = items.FindIndex(i => string.Equals(i, item, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                {
                    throw new HostException("'" + name + "' has no item '" + item + "' (" + string.Join(", ", items) + ")");
                }
                picker.SelectedIndex = index;
            });
        }

        /// <summary>
        /// The back button: a popup gets it first; on a pushed page it is the navigation bar's back
        /// arrow, which goes back a page; else the visible page gets the device's back button.
        /// </summary>
        private void Back()
        {
            Ui.Invoke(() =>
            {
                Page popup = Screen.TopPopup;
                if (popup != null)
                {
                    if (!popup.SendBackButtonPressed())
                    {
                        PopupNavigation.Instance.PopAsync();
                    }
                    return;
                }
                if (App.MainPage is MasterDetailPage menuPage && menuPage.IsPresented)
                {
                    menuPage.IsPresented = false;
                    return;
                }
                Page page = Screen.VisiblePage(App.MainPage);
                if (page.Parent is NavigationPage navigation && navigation.Navigation.NavigationStack.Count > 1)
                {
                    navigation.PopAsync();
                }
                else
                {
                    page.SendBackButtonPressed();
                }
            });
        }

        private void Answer(string button)
        {
            if (_alert != null)
            {
                var alert = _alert;
                bool accept = string.Equals(button, alert.Accept, StringComparison.OrdinalIgnoreCase);
                if (!accept && !string.Equals(button, alert.Cancel, StringComparison.OrdinalIgnoreCase))
                {
                    throw new HostException("the alert has no button '" + button + "'");
                }
                _alert = null;
                Ui.Invoke(() => alert.SetResult(accept));
            }
            else if (_sheet != null)
            {
                var sheet = _sheet;
                string chosen = sheet.Buttons.Concat(new[] { sheet.Destruction, sheet.Cancel })
                    .FirstOrDefault(b => string.Equals(b, button, StringComparison.OrdinalIgnoreCase))
                    ?? throw new HostException("the choice has no button '" + button + "'");
                _sheet = null;
                Ui.Invoke(() => sheet.SetResult(chosen));
            }
            else
            {
                throw new HostException("no alert is open");
            }
        }

        private void Location(string rest)
        {
            string[] parts = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 3)
            {
                throw new HostException("location <lat> <lon> <zip>");
            }
            // The location is set directly as the last known one and the postal code as the
            // geocoding answer, instead of coming from the device's sensors and a geocoder.
            Geolocation.LastKnownLocation = new Xamarin.Essentials.Location(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
            Geocoding.PostalCode = parts[2];
        }

        /// <summary>
        /// The card scanner: "scan <number> <name> <MM> <YYYY>" reads a card, "scan cancel" gives up.
        /// </summary>
        private void Scan(string rest)
        {
            string[] parts = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 1 && parts[0] == "cancel")
            {
                Ui.Invoke(() => MessagingCenter.Send(new CreditCard_PCL(), "CreditCardScanCancelled"));
                return;
            }
            if (parts.Length < 4)
            {
                throw new HostException("scan <number> <name> <MM> <YYYY>, or scan cancel");
            }
            var card = new CreditCard_PCL
            {
                cardNumber = parts[0],
                cardholderName = string.Join(" ", parts.Skip(1).Take(parts.Length - 3)),
                exprM = parts[parts.Length - 2],
                exprY = parts[parts.Length - 1]
            };
            Ui.Invoke(() => MessagingCenter.Send(card, "CreditCardScanSuccess"));
        }

        /// <summary>
        /// Waits until the UI thread has nothing to do, the app's commands and handlers have ended
        /// or wait for the user (an alert, the fingerprint reader), and the portal answers no
        /// request, for a tenth of a second; on the way it enables and shows the pages the app put
        /// up.
        /// </summary>
        public void Settle(int timeoutMs = 20000)
        {
            var watch = Stopwatch.StartNew();
            var quiet = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeoutMs)
            {
                Ui.Invoke(SendAppearances);
                bool waitingForUser = _alert != null || _sheet != null || CrossFingerprint.Prompt != null;
                if (!Ui.Idle || (Ui.Operations > 0 && !waitingForUser) || PortalServer.Portal.InFlight > 0)
                {
                    quiet.Restart();
                }
                else if (quiet.ElapsedMilliseconds >= 100)
                {
                    return;
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// As a platform does: the pages on the screen are enabled and get Appearing, the pages that
        /// left it get Disappearing; a popup is laid out on the screen, so a canvas in it is painted.
        /// </summary>
        private void SendAppearances()
        {
            var visible = new List<Page>();
            if (App?.MainPage != null)
            {
                visible.AddRange(Screen.PageChain(App.MainPage));
            }
            visible.AddRange(PopupNavigation.Instance.PopupStack);
            foreach (Page gone in _appeared.Where(p => !visible.Contains(p)).ToList())
            {
                _appeared.Remove(gone);
                gone.SendDisappearing();
            }
            foreach (Page page in visible)
            {
                // Every page on screen is marked platform-enabled, the flag a renderer would set,
                // so that measuring and layout run for it.
                page.IsPlatformEnabled = true;
                // Popups get no SendAppearing here because PopupNavigation's PushAsync already
                // sent it; instead a popup whose Width is still 0 or less is enabled with all its
                // children and laid out once over the whole 375 by 667 scaled screen.
                if (_appeared.Add(page) && !(page is Rg.Plugins.Popup.Pages.PopupPage))
                {
                    page.SendAppearing();
                }
                else if (page is Rg.Plugins.Popup.Pages.PopupPage && page.Width <= 0)
                {
                    Enable(page);
                    page.Layout(new Rectangle(Point.Zero, Device.Info.ScaledScreenSize));
                }
                if (page is NavigationPage navigation)
                {
                    // As on a phone, a pushed page appears before the push ends, so before Prism's
                    // OnNavigatedTo.
                    navigation.Pushed -= OnPushed;
                    navigation.Pushed += OnPushed;
                }
            }
        }

        /// <summary>
        /// Gives the view and the views in it their platform part, which layout waits for.
        /// </summary>
        private static void Enable(Element element)
        {
            ((VisualElement)element).IsPlatformEnabled = true;
            foreach (Element child in ((IElementController)element).LogicalChildren.OfType<VisualElement>())
            {
                Enable(child);
            }
        }

        private void OnPushed(object sender, NavigationEventArgs e) => SendAppearances();

        private List<Shown> Things()
        {
            if (_alert != null || _sheet != null)
            {
                throw new HostException("an alert is open: answer it first");
            }
            return Screen.Things(App.MainPage);
        }

        private static void Focus(VisualElement view, bool focused)
        {
            ((IVisualElementController)view).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, focused);
        }

        /// <summary>
        /// Splits "name text" where the name may have several words: the longest leading words
        /// that name a view of the kind, else the first word.
        /// </summary>
        private (Shown, string) FindNamed(string rest, Func<Shown, bool> kind, string what)
        {
            string[] words = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < 2)
            {
                throw new HostException("name the " + what + " and then the text");
            }
            var things = Things();
            for (int count = words.Length - 1; count >= 1; count--)
            {
                string name = string.Join(" ", words.Take(count));
                var thing = Screen.Find(things, name, kind);
                if (thing != null && (count == 1 || Screen.Names(thing.View).Any(n => n != null && n.StartsWith(name, StringComparison.OrdinalIgnoreCase))))
                {
                    return (thing, string.Join(" ", words.Skip(count)));
                }
            }
            throw new HostException("no " + what + " '" + words[0] + "'");
        }

        private void OnUnhandled(Exception ex)
        {
            Write("unhandled exception: " + ex);
            if (_crashOnUnhandled)
            {
                ExceptionDispatchInfo.Capture(ex).Throw();
            }
            Crashes.Add(ex);
        }

        public void Write(string line)
        {
            lock (Output)
            {
                Output.Add(line);
            }
            Print?.Invoke(line);
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                _portal.StopAsync().GetAwaiter().GetResult();
                Ui.Dispose();
            }
        }
    }

    public class HostException : Exception
    {
        public HostException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A phone-sized screen.
    /// </summary>
    public class HostDeviceInfo : DeviceInfo
    {
        /// <summary>
        /// Fixed sizes of one phone whatever screen the host has, where a real DeviceInfo reports
        /// the device's own screen.
        /// </summary>
        public override Size PixelScreenSize => new Size(750, 1334);

        public override Size ScaledScreenSize => new Size(375, 667);

        public override double ScalingFactor => 2;
    }
}
