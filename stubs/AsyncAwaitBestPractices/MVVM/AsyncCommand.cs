// Stand-in for AsyncAwaitBestPractices.MVVM's AsyncCommand: always executable; Execute starts the
// task with SafeFireAndForget, so an exception in it is dropped.
using System;
using System.Threading.Tasks;

namespace AsyncAwaitBestPractices.MVVM
{
    public class AsyncCommand : IAsyncCommand
    {
        private readonly Func<Task> _execute;

        public AsyncCommand(Func<Task> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute().SafeFireAndForget(true, null);
        }
    }
}
