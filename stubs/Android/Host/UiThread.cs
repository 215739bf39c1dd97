// Stand-in for Android's main Looper: the one UI thread with its message queue, as a SynchronizationContext.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Host
{
    /// <summary>The UI thread: runs queued messages in order; await on it comes back to it.</summary>
    internal sealed class UiThread : SynchronizationContext
    {
        private readonly Queue<Action> queue = new Queue<Action>();
        private readonly Thread thread;
        private bool stopping;
        private bool running;

        public UiThread()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        /// <summary>True when called on the UI thread.</summary>
        public bool IsCurrent => Thread.CurrentThread == thread;

        /// <summary>True when nothing runs or waits.</summary>
        public bool IsIdle
        {
            get
            {
                lock (queue)
                {
                    return !running && queue.Count == 0;
                }
            }
        }

        public void Enqueue(Action action)
        {
            lock (queue)
            {
                queue.Enqueue(action);
                Monitor.Pulse(queue);
            }
        }

        /// <summary>Ends the loop; queued messages are dropped.</summary>
        public void Stop()
        {
            lock (queue)
            {
                stopping = true;
                queue.Clear();
                Monitor.Pulse(queue);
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
                lock (queue)
                {
                    running = false;
                    while (queue.Count == 0 && !stopping)
                    {
                        Monitor.Wait(queue);
                    }
                    if (stopping)
                    {
                        return;
                    }
                    next = queue.Dequeue();
                    running = true;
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
            }
        }
    }
}
