// Stand-in for App Center's UserConfirmation: the user's answer about sending a held crash report.
namespace Microsoft.AppCenter.Crashes
{
    public enum UserConfirmation
    {
        DontSend,
        Send
    }
}
