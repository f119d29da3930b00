// Stand-in for App Center's ErrorAttachmentLog: a text attachment sent with a crash report.
namespace Microsoft.AppCenter.Crashes
{
    public class ErrorAttachmentLog
    {
        private ErrorAttachmentLog(string text, string fileName)
        {
            Text = text;
            FileName = fileName;
        }

        internal string Text { get; }

        internal string FileName { get; }

        public static ErrorAttachmentLog AttachmentWithText(string text, string fileName)
        {
            return new ErrorAttachmentLog(text, fileName);
        }
    }
}
