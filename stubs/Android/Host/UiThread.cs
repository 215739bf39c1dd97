// Stand-in for Android's main Looper: the one UI thread with its message queue, as a SynchronizationContext.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Host
{
    /// <summary>The UI thread: runs queued messages in order (delayed ones when due); await on it comes back to it.</summary>
    internal sealed class UiThread : SynchronizationContext
    {
        private readonly object gate = new object();
        private readonly List<(DateTime Due, long Seq, Action Action)> queue = new List<(DateTime, long, Action)>();
        private readonly Thread thread;
        private long seq;
        private bool stopping;
        private bool running;

        public UiThread()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        /// <summary>True when called on the UI thread.</summary>
        public bool IsCurrent => Thread.CurrentThread == thread;

        /// <summary>Queues an action, after a delay when given.</summary>
        public void Enqueue(Action action, int delayMs = 0)
        {
            lock (gate)
            {
                queue.Add((DateTime.UtcNow.AddMilliseconds(Math.Max(0, delayMs)), seq++, action));
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>True when nothing runs and no message falls due within the horizon.</summary>
        public bool IsIdle(int horizonMs)
        {
            lock (gate)
            {
                DateTime limit = DateTime.UtcNow.AddMilliseconds(horizonMs);
                return !running && !queue.Exists(m => m.Due <= limit);
            }
        }

        /// <summary>Ends the loop; queued messages are dropped.</summary>
        public void Stop()
        {
            lock (gate)
            {
                stopping = true;
                queue.Clear();
                Monitor.PulseAll(gate);
            }
            if (!IsCurrent)
            {
                thread.Join(5000);
            }
        }

        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Driver.Run(() => d(state));

        public override SynchronizationContext CreateCopy() => this;

        private void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action next;
                lock (gate)
                {
                    while (true)
                    {
                        if (stopping)
                        {
                            return;
                        }
                        int index = -1;
                        for (int i = 0; i < queue.Count; i++)
                        {
                            if (index < 0 || queue[i].Due < queue[index].Due || (queue[i].Due == queue[index].Due && queue[i].Seq < queue[index].Seq))
                            {
                                index = i;
                            }
                        }
                        TimeSpan wait = index < 0 ? TimeSpan.FromMilliseconds(-1) : queue[index].Due - DateTime.UtcNow;
                        if (index >= 0 && wait <= TimeSpan.Zero)
                        {
                            next = queue[index].Action;
                            queue.RemoveAt(index);
                            running = true;
                            break;
                        }
                        Monitor.Wait(gate, index < 0 ? Timeout.Infinite : (int)Math.Ceiling(wait.TotalMilliseconds));
                    }
                }
                try
                {
                    next();
                }
                catch (Exception ex)
                {
                    // Android would end the app here; the stand-in reports it and keeps the UI thread alive.
                    Console.Error.WriteLine("FATAL EXCEPTION: main\n" + ex);
                }
                finally
                {
                    lock (gate)
                    {
                        running = false;
                    }
                }
            }
        }
    }
}
