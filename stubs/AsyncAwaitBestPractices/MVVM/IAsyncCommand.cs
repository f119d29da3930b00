// Stand-in for AsyncAwaitBestPractices.MVVM's IAsyncCommand: a command whose work is a task.
using System.Windows.Input;

namespace AsyncAwaitBestPractices.MVVM
{
    public interface IAsyncCommand : ICommand
    {
    }
}
