// Stand-in for App Center's SendingErrorReportEventArgs: raised as a confirmed crash report is sent.
using System;

namespace Microsoft.AppCenter.Crashes
{
    public class SendingErrorReportEventArgs : EventArgs
    {
    }
}
