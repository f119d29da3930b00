// Stand-in for App Center Crashes: reports are kept in the device folder (SANDPIPER_DEVICE_DIR, else
// the user's local application data) instead of being sent. The first use of Crashes installs a
// handler that writes an unhandled exception to last-crash.txt; the next run reads (and removes)
// that file as the last session's crash, which is held until NotifyUserConfirmation. A sent crash,
// with the attachments from GetErrorAttachments, and every TrackError are appended to
// crash-reports.txt as one JSON object a line.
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
        private static readonly string CrashPath;
        private static readonly string ReportsPath;
        private static readonly bool CrashedInLastSession;
        private static ErrorReport _pending;

        static Crashes()
        {
            string folder = Environment.GetEnvironmentVariable("SANDPIPER_DEVICE_DIR")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sandpiper");
            Directory.CreateDirectory(folder);
            CrashPath = Path.Combine(folder, "last-crash.txt");
            ReportsPath = Path.Combine(folder, "crash-reports.txt");
            if (File.Exists(CrashPath))
            {
                _pending = new ErrorReport(File.ReadAllText(CrashPath));
                CrashedInLastSession = true;
                File.Delete(CrashPath);
            }
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => File.WriteAllText(CrashPath, e.ExceptionObject.ToString());
        }

        // Kept for the app; a crash report here always waits for the user's confirmation.
        public static ShouldAwaitUserConfirmationCallback ShouldAwaitUserConfirmation { get; set; }

        public static GetErrorAttachmentsCallback GetErrorAttachments { get; set; }

        public static event SendingErrorReportEventHandler SendingErrorReport;

        public static Task<bool> HasCrashedInLastSessionAsync()
        {
            return Task.FromResult(CrashedInLastSession);
        }

        public static void NotifyUserConfirmation(UserConfirmation userConfirmation)
        {
            ErrorReport report;
            lock (Gate)
            {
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

        private static void Write(string kind, string exception, IEnumerable<ErrorAttachmentLog> attachments)
        {
            string line = JsonConvert.SerializeObject(new
            {
                Kind = kind,
                Exception = exception,
                Attachments = attachments.Where(a => a != null).Select(a => new { a.FileName, a.Text })
            });
            lock (Gate)
            {
                File.AppendAllText(ReportsPath, line + Environment.NewLine);
            }
        }
    }
}
