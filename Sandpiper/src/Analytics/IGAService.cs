/*
 * Contract a platform analytics implementation fulfils; GASConnect resolves it through
 * DependencyService.
 */
namespace Sandpiper.Analytics
{
    public interface IGAService

    {
       void Track_App_Page(string PageNameToTrack);
       void Track_App_Event(string GAEventCategory, string EventToTrack);
       void Track_App_Exception(string ExceptionMessageToTrack, bool isFatalException);


    }
}
