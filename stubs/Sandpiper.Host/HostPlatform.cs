// Stand-in for the phone's platform under Xamarin.Forms: main thread, platform name, timers, the
// animation ticker, text sizes, opening links (printed as "open <uri>") and the system resources.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Sandpiper.Host
{
    public class HostPlatform : IPlatformServices, ISystemResourcesProvider
    {
        private readonly UiThread _ui;
        private readonly Action<string> _print;

        public HostPlatform(UiThread ui, Action<string> print)
        {
            _ui = ui;
            _print = print;
        }

        public string RuntimePlatform { get; set; } = Device.iOS;

        public bool IsInvokeRequired => !_ui.IsCurrent;

        /// <summary>
        /// Always reports a light theme, where a real platform reports the theme the device is set
        /// to.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => _ui.Post(_ => action(), null);

        public Ticker CreateTicker() => new HostTicker(_ui);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Large: return 20;
                default: return 16;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
            {
                return new MemoryStream(await client.GetByteArrayAsync(uri));
            }
        }

        /// <summary>
        /// No isolated storage exists here, so any call for it throws, where a real platform hands
        /// the app its own store.
        /// </summary>
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("No isolated storage on this phone.");

        /// <summary>
        /// A link is only printed as "open &lt;uri&gt;"; nothing is opened.
        /// </summary>
        public void OpenUriAction(Uri uri) => _print("open " + uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => _ui.Post(__ =>
            {
                if (!callback())
                {
                    timer.Dispose();
                }
            }, null), null, interval, interval);
        }

        /// <summary>
        /// Quitting only prints "quit"; the app and the UI thread keep running.
        /// </summary>
        public void QuitApplication() => _print("quit");

        /// <summary>
        /// Text is measured as 8 by 20 units a character on one line; other views take 40 by 40.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            string text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as Entry)?.Text ?? (view as Editor)?.Text;
            var size = text != null ? new Size(Math.Min(widthConstraint, 8 * text.Length + 8), 20) : new Size(40, 40);
            return new SizeRequest(size);
        }

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        /// <summary>
        /// Drives animations from the UI thread, a frame every 16 ms while they run.
        /// </summary>
        private class HostTicker : Ticker
        {
            private readonly UiThread _ui;
            private Timer _timer;

            public HostTicker(UiThread ui)
            {
                _ui = ui;
            }

            protected override void EnableTimer()
            {
                _timer = new Timer(_ => _ui.Post(__ => SendSignals(), null), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }
    }
}
