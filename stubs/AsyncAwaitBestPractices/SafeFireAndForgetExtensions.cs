// Stand-in for AsyncAwaitBestPractices' SafeFireAndForget (the 3.x argument order): runs a task
// without awaiting it and hands its exception, if any, to onException instead of throwing it.
using System;
using System.Threading.Tasks;

namespace AsyncAwaitBestPractices
{
    public static class SafeFireAndForgetExtensions
    {
        public static async void SafeFireAndForget(this Task task, bool continueOnCapturedContext, Action<Exception> onException)
        {
            try
            {
                await task.ConfigureAwait(continueOnCapturedContext);
            }
            catch (Exception ex)
            {
                onException?.Invoke(ex);
            }
        }
    }
}
