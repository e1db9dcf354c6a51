// Stand-in for the phone's UI thread: a single-threaded loop with a SynchronizationContext that
// counts pending async void methods, so the host can tell when the app is idle.
using System;
using System.Collections.Generic;
using System.Threading;

namespace PhoneHost
{
    sealed class UiLoop : SynchronizationContext
    {
        readonly Queue<(SendOrPostCallback Callback, object State)> queue = new Queue<(SendOrPostCallback, object)>();
        readonly List<(DateTime Due, TimeSpan Interval, Func<bool> Callback)> timers = new List<(DateTime, TimeSpan, Func<bool>)>();
        readonly AutoResetEvent wake = new AutoResetEvent(false);
        int pending;

        // The thread that pumps the loop last (tests may drive it from another thread than the one that started it).
        public int ThreadId = Environment.CurrentManagedThreadId;
        public readonly List<string> Errors = new List<string>();
        public DateTime LastWork = DateTime.UtcNow;

        public bool OnLoopThread => Environment.CurrentManagedThreadId == ThreadId;
        public int PendingOperations => Volatile.Read(ref pending);

        public bool HasQueued
        {
            get { lock (queue) return queue.Count > 0; }
        }

        /// <summary>
        /// Returns this same loop, so a captured copy still posts here. The base
        /// SynchronizationContext returns a new plain context instead.
        /// </summary>
        public override SynchronizationContext CreateCopy() => this;

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (queue) queue.Enqueue((d, state));
            wake.Set();
        }

        /// <summary>
        /// On the loop thread the delegate runs at once. From any other thread it is queued, and
        /// the caller blocks until RunOne takes it from the queue. The base class calls the
        /// delegate directly on the caller's thread.
        /// </summary>
        public override void Send(SendOrPostCallback d, object state)
        {
            if (OnLoopThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Post(s => { try { d(s); } finally { done.Set(); } }, state);
                done.Wait();
            }
        }

        /// <summary>
        /// The base SynchronizationContext does nothing on these two calls. Here they keep the
        /// count of running async void methods that PendingOperations reports, and a completion
        /// also wakes RunOne.
        /// </summary>
        public override void OperationStarted() => Interlocked.Increment(ref pending);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref pending);
            wake.Set();
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (timers) timers.Add((DateTime.UtcNow + interval, interval, callback));
            wake.Set();
        }

        /// <summary>Runs one queued item or due timer, waiting up to maxWaitMs for one; false when none came.</summary>
        public bool RunOne(int maxWaitMs)
        {
            ThreadId = Environment.CurrentManagedThreadId;
            var until = DateTime.UtcNow.AddMilliseconds(maxWaitMs);
            while (true)
            {
                Action work = null;
                lock (queue)
                    if (queue.Count > 0)
                    {
                        var item = queue.Dequeue();
                        work = () => item.Callback(item.State);
                    }
                var next = until;
                if (work == null)
                    lock (timers)
                    {
                        var now = DateTime.UtcNow;
                        var index = timers.FindIndex(t => t.Due <= now);
                        if (index >= 0)
                        {
                            var timer = timers[index];
                            timers.RemoveAt(index);
                            work = () =>
                            {
                                if (timer.Callback())
                                    lock (timers) timers.Add((DateTime.UtcNow + timer.Interval, timer.Interval, timer.Callback));
                            };
                        }
                        else
                            foreach (var t in timers)
                                if (t.Due < next) next = t.Due;
                    }
                if (work != null)
                {
                    Execute(work);
                    return true;
                }
                var wait = next - DateTime.UtcNow;
                if (wait <= TimeSpan.Zero)
                {
                    if (DateTime.UtcNow >= until) return false;
                    continue;
                }
                wake.WaitOne(wait);
            }
        }

        public void Execute(Action work)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                work();
            }
            catch (Exception e)
            {
                // On a phone this would end the app; here it is shown on the screen.
                Errors.Add($"{e.GetType().Name}: {e.Message}");
                Console.Error.WriteLine(e);
            }
            finally
            {
                SetSynchronizationContext(previous);
                LastWork = DateTime.UtcNow;
            }
        }
    }
}
