/*
 * Static wrappers that fetch the IGAService implementation from DependencyService on every call
 * and forward page, event and exception tracking to it.
 */
using Xamarin.Forms;

namespace Sandpiper.Analytics

{
    public class GASConnect
    {
        public static void Track_App_Page(string PageNameToTrack)
        {
            DependencyService.Get<IGAService>().Track_App_Page(PageNameToTrack);
        }

        public static void Track_App_Event(string GAEventCategory, string EventToTrack)
        {
            // The string parameter shadows the struct name, so ToString() returns the value
            // unchanged.
            DependencyService.Get<IGAService>().Track_App_Event(GAEventCategory.ToString(), EventToTrack);
        }

        public static void Track_App_Exception(string ExceptionMessageToTrack, bool isFatalException)
        {
            DependencyService.Get<IGAService>().Track_App_Exception(ExceptionMessageToTrack, isFatalException);
        }
    }
}
