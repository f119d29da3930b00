// Stand-in for App Center Crashes: reports are kept in the device folder (SANDPIPER_DEVICE_DIR, else
// the user's local application data) instead of being sent. The first use of Crashes installs a
// handler that writes an unhandled exception to last-crash.txt; the next session on that folder
// reads (and removes) that file as the last session's crash, which is held until
// NotifyUserConfirmation. A sent crash, with the attachments from GetErrorAttachments, and every
// TrackError are appended to crash-reports.txt as one JSON object a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Microsoft.AppCenter.Crashes
{
    public delegate bool ShouldAwaitUserConfirmationCallback();

    public delegate IEnumerable<ErrorAttachmentLog> GetErrorAttachmentsCallback(ErrorReport report);

    public delegate void SendingErrorReportEventHandler(object sender, SendingErrorReportEventArgs e);

    public static class Crashes
    {
        private static readonly object Gate = new object();
        private static string _sessionPath;
        private static bool _crashedInLastSession;
        private static ErrorReport _pending;

        static Crashes()
        {
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => File.WriteAllText(PathOf("last-crash.txt"), e.ExceptionObject.ToString());
        }

        // Kept for the app; a crash report here always waits for the user's confirmation.
        public static ShouldAwaitUserConfirmationCallback ShouldAwaitUserConfirmation { get; set; }

        public static GetErrorAttachmentsCallback GetErrorAttachments { get; set; }

        public static event SendingErrorReportEventHandler SendingErrorReport;

        public static Task<bool> HasCrashedInLastSessionAsync()
        {
            lock (Gate)
            {
                Session();
                return Task.FromResult(_crashedInLastSession);
            }
        }

        public static void NotifyUserConfirmation(UserConfirmation userConfirmation)
        {
            ErrorReport report;
            lock (Gate)
            {
                Session();
                report = _pending;
                _pending = null;
            }
            if (report == null || userConfirmation != UserConfirmation.Send)
            {
                return;
            }
            SendingErrorReport?.Invoke(null, new SendingErrorReportEventArgs());
            var attachments = GetErrorAttachments?.Invoke(report) ?? Enumerable.Empty<ErrorAttachmentLog>();
            Write("crash", report.Exception, attachments);
        }

        public static void TrackError(Exception exception)
        {
            Write("error", exception.ToString(), Enumerable.Empty<ErrorAttachmentLog>());
        }

        /// <summary>
        /// A session starts with the first use on a device folder: the last session's crash, if one
        /// was recorded there, is taken up and held for the user's confirmation.
        /// </summary>
        private static void Session()
        {
            string crashPath = PathOf("last-crash.txt");
            if (crashPath == _sessionPath)
            {
                return;
            }
            _sessionPath = crashPath;
            _crashedInLastSession = File.Exists(crashPath);
            _pending = _crashedInLastSession ? new ErrorReport(File.ReadAllText(crashPath)) : null;
            if (_crashedInLastSession)
            {
                File.Delete(crashPath);
            }
        }

        /// <summary>
        /// An attachment whose file name is a file on the phone carries that file's text too.
        /// </summary>
        private static void Write(string kind, string exception, IEnumerable<ErrorAttachmentLog> attachments)
        {
            string line = JsonConvert.SerializeObject(new
            {
                Kind = kind,
                Exception = exception,
                Attachments = attachments.Where(a => a != null).Select(a => new { a.FileName, a.Text, File = File.Exists(a.FileName) ? File.ReadAllText(a.FileName) : null })
            });
            lock (Gate)
            {
                File.AppendAllText(PathOf("crash-reports.txt"), line + Environment.NewLine);
            }
        }

        private static string PathOf(string file)
        {
            string folder = Environment.GetEnvironmentVariable("SANDPIPER_DEVICE_DIR")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sandpiper");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, file);
        }
    }
}
