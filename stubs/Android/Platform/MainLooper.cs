// Stand-in for Android's main thread (the Looper of the UI thread) and MAUI's Android dispatcher over it:
// a queue of work that the host pumps on its own thread, with timers and delayed work.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using Microsoft.Maui.Dispatching;

namespace Android.OS
{
    public static class MainLooper
    {
        static readonly BlockingCollection<Action> queue = new();
        static int generation;
        public static int ThreadId { get; private set; } = -1;

        /// <summary>The calling thread becomes the main thread of a new process: MAUI's dispatcher posts to it,
        /// and work that an earlier process left queued or pending never runs.</summary>
        public static void Prepare()
        {
            ThreadId = Environment.CurrentManagedThreadId;
            var current = Interlocked.Increment(ref generation);
            while (queue.TryTake(out _)) { }
            DispatcherProvider.SetCurrent(new LooperDispatcherProvider(current));
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(current));
        }

        internal static bool IsCurrent(int from) => from == generation;

        public static bool IsMainThread => Environment.CurrentManagedThreadId == ThreadId;

        public static void Post(Action action) => queue.Add(action);

        internal static void Post(int from, Action action) => queue.Add(() => { if (from == generation) action(); });

        /// <summary>Runs queued work until the condition holds or the time is up; true if it holds.</summary>
        public static bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                while (queue.TryTake(out var ready)) Run(ready);
                if (condition()) return true;
                var left = timeout - watch.Elapsed;
                if (left <= TimeSpan.Zero) return false;
                if (queue.TryTake(out var next, left < TimeSpan.FromMilliseconds(50) ? left : TimeSpan.FromMilliseconds(50))) Run(next);
            }
        }

        /// <summary>Runs queued work until nothing new has come for the quiet time (or the limit is reached).</summary>
        public static void RunUntilIdle(TimeSpan quiet, TimeSpan limit)
        {
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed < limit)
                if (queue.TryTake(out var next, quiet)) Run(next); else return;
        }

        static void Run(Action action)
        {
            try { action(); }
            catch (Exception ex) { Console.Error.WriteLine($"[main thread] {ex}"); }
        }
    }

    sealed class LooperSynchronizationContext(int generation) : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) => MainLooper.Post(generation, () => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (MainLooper.IsMainThread) d(state);
            else { using var done = new ManualResetEventSlim(); MainLooper.Post(generation, () => { try { d(state); } finally { done.Set(); } }); done.Wait(); }
        }
        public override SynchronizationContext CreateCopy() => this;
    }

    sealed class LooperDispatcherProvider(int generation) : IDispatcherProvider
    {
        readonly LooperDispatcher dispatcher = new(generation);
        public IDispatcher GetForCurrentThread() => dispatcher;
    }

    sealed class LooperDispatcher(int generation) : IDispatcher
    {
        public bool IsDispatchRequired => !MainLooper.IsMainThread;
        public bool Dispatch(Action action) { MainLooper.Post(generation, action); return true; }
        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            System.Threading.Tasks.Task.Delay(delay).ContinueWith(_ => MainLooper.Post(generation, action));
            return true;
        }
        public IDispatcherTimer CreateTimer() => new LooperTimer(generation);
    }

    sealed class LooperTimer(int generation) : IDispatcherTimer
    {
        Timer timer;
        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;
        public event EventHandler Tick;
        public void Start()
        {
            Stop();
            timer = new Timer(_ => { if (!MainLooper.IsCurrent(generation)) Stop(); else MainLooper.Post(generation, () =>
            {
                if (timer == null) return;
                if (!IsRepeating) Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }); }, null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
        }
        public void Stop() { timer?.Dispose(); timer = null; }
    }
}
