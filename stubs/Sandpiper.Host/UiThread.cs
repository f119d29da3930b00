// Stand-in for the phone's UI thread: one thread with a message loop. Xamarin.Forms' main-thread
// calls and the app's async continuations are posted to it and run in order.
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Sandpiper.Host
{
    public class UiThread : SynchronizationContext, IDisposable
    {
        private readonly BlockingCollection<(SendOrPostCallback Callback, object State)> _queue = new BlockingCollection<(SendOrPostCallback, object)>();
        private readonly Thread _thread;
        private int _busy;
        private int _operations;

        public UiThread(Action<Exception> onUnhandled)
        {
            _thread = new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (var item in _queue.GetConsumingEnumerable())
                {
                    Interlocked.Exchange(ref _busy, 1);
                    try
                    {
                        item.Callback(item.State);
                    }
                    catch (Exception ex)
                    {
                        onUnhandled(ex);
                    }
                    Interlocked.Exchange(ref _busy, 0);
                }
            }) { IsBackground = true, Name = "UI" };
            _thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == _thread;

        public bool Idle => _queue.Count == 0 && _busy == 0;

        /// <summary>
        /// The app's async void methods begun on this thread and not yet finished: its commands and
        /// event handlers still at work.
        /// </summary>
        public int Operations => _operations;

        public override void OperationStarted() => Interlocked.Increment(ref _operations);

        public override void OperationCompleted() => Interlocked.Decrement(ref _operations);

        public override void Post(SendOrPostCallback callback, object state)
        {
            if (!_queue.IsAddingCompleted)
            {
                try
                {
                    _queue.Add((callback, state));
                }
                catch (InvalidOperationException)
                {
                    // The phone was switched off meanwhile.
                }
            }
        }

        public override void Send(SendOrPostCallback callback, object state)
        {
            if (IsCurrent)
            {
                callback(state);
                return;
            }
            Invoke(() => callback(state));
        }

        /// <summary>
        /// Runs the function on the UI thread and waits for its result.
        /// </summary>
        public T Invoke<T>(Func<T> function)
        {
            if (IsCurrent)
            {
                return function();
            }
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                _queue.Add((_ =>
                {
                    try { result = function(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                }, null));
                done.Wait();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return result;
        }

        public void Invoke(Action action) => Invoke(() => { action(); return true; });

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>
        /// Ends the message loop once what is queued has run.
        /// </summary>
        public void Dispose() => _queue.CompleteAdding();
    }
}
