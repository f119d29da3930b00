// Stand-in for App Center's ErrorReport: the crash that a report is about.
namespace Microsoft.AppCenter.Crashes
{
    public class ErrorReport
    {
        internal ErrorReport(string exception)
        {
            Exception = exception;
        }

        internal string Exception { get; }
    }
}
