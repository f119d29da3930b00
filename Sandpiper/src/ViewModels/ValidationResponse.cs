/*
 * A simple result pair: whether a check passed, and the message to show.
 */
namespace Sandpiper.ViewModels
{
public class ValidationResponse
    {
        public bool IsValid { get; set; }
        public string Message { get; set; }
    }
}
