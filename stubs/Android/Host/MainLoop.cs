// Stand-in for Android's main (UI) thread looper: a queue of callbacks that one thread runs in order.
// The launcher runs it for good (Run()); a test runs it until a piece of work is done (Run(func)). An
// exception a callback throws goes to AndroidEnvironment.UnhandledExceptionRaiser first; unhandled, it ends
// the run.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Android.Host
{
    public partial class MainLoop : SynchronizationContext
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private Thread _thread;
        private volatile bool _quit;

        /// <summary>The thread that runs the loop; null while no one runs it.</summary>
        public Thread Thread => _thread;

        /// <summary>True on any thread but the one running the loop.</summary>
        public bool IsInvokeRequired => Thread.CurrentThread != _thread;

        public override void Post(SendOrPostCallback d, object state)
        {
            _queue.Add(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (!IsInvokeRequired)
            {
                d(state);
                return;
            }
            var done = new ManualResetEventSlim();
            Exception error = null;
            Post(s => { try { d(s); } catch (Exception e) { error = e; } finally { done.Set(); } }, state);
            done.Wait();
            if (error != null)
                throw error;
        }

        public override SynchronizationContext CreateCopy() => this;

        public void BeginInvoke(Action action) => _queue.Add(action);

        /// <summary>Runs the loop on the calling thread until Quit is called.</summary>
        public void Run()
        {
            RunWhile(() => !_quit, Timeout.InfiniteTimeSpan);
            _quit = false;
        }

        public void Quit()
        {
            _quit = true;
            _queue.Add(() => { });
        }

        /// <summary>
        /// Starts the work on the loop, running the loop on the calling thread until the work's task
        /// ends or the timeout passes (TimeoutException); the work's exception is thrown here.
        /// </summary>
        public void Run(Func<Task> work, TimeSpan? timeout = null)
        {
            Task task = null;
            BeginInvoke(() => task = work());
            RunWhile(() => task == null || !task.IsCompleted, timeout ?? TimeSpan.FromSeconds(30));
            task.GetAwaiter().GetResult();
        }

        public T Run<T>(Func<Task<T>> work, TimeSpan? timeout = null)
        {
            Task<T> task = null;
            Run(() => (Task)(task = work()), timeout);
            return task.Result;
        }

        /// <summary>Runs the callbacks already queued (and those they queue) until the queue is empty.</summary>
        public void RunPending()
        {
            RunWhile(() => _queue.Count > 0, TimeSpan.FromSeconds(30));
        }

        private void RunWhile(Func<bool> condition, TimeSpan timeout)
        {
            var previousThread = _thread;
            var previousContext = Current;
            _thread = Thread.CurrentThread;
            SetSynchronizationContext(this);
            var deadline = timeout == Timeout.InfiniteTimeSpan ? DateTime.MaxValue : DateTime.UtcNow + timeout;
            try
            {
                while (condition())
                {
                    if (DateTime.UtcNow > deadline)
                        throw new TimeoutException("The main loop did not finish its work in " + timeout + ".");
                    if (!_queue.TryTake(out var action, 20))
                        continue;
                    try
                    {
                        action();
                    }
                    catch (Exception e) when (Android.Runtime.AndroidEnvironment.RaiseUnhandled(e))
                    {
                        // Handled by the app's UnhandledExceptionRaiser handler, as on Android.
                    }
                }
            }
            finally
            {
                SetSynchronizationContext(previousContext);
                _thread = previousThread;
            }
        }
    }
}
