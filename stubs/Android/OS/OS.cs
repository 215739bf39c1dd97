// Stand-in for Android.OS (Mono.Android): Bundle, Handler, Looper, Message, AsyncTask, IBinder and IParcelable.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Host;

namespace Android.OS
{
    /// <summary>Saved state handed to OnCreate; the host always passes null.</summary>
    public sealed class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
    }

    /// <summary>Something that can travel inside an Intent (e.g. Android.Net.Uri).</summary>
    public interface IParcelable
    {
    }

    /// <summary>A window token.</summary>
    public interface IBinder
    {
    }

    /// <summary>A plain IBinder.</summary>
    public class Binder : Java.Lang.Object, IBinder
    {
    }

    /// <summary>The message loop of a thread; only the main one exists here.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        private static readonly Looper main = new Looper();

        private Looper()
        {
        }

        public static Looper MainLooper => main;
        public static Looper MyLooper() => Driver.IsUiThread ? main : null;
    }

    /// <summary>A message sent to a Handler.</summary>
    public sealed class Message : Java.Lang.Object
    {
        public int What { get; set; }
        public Java.Lang.Object Obj { get; set; }
    }

    /// <summary>Posts work to the UI thread's queue, now or after a delay.</summary>
    public class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }

        public Handler(Looper looper)
        {
        }

        public bool Post(Action action)
        {
            Driver.Post(action);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Driver.PostDelayed(action, (int)delayMillis);
            return true;
        }

        public bool SendMessage(Message msg)
        {
            Driver.Post(() => HandleMessage(msg));
            return true;
        }

        public virtual void HandleMessage(Message msg)
        {
        }
    }

    /// <summary>Runs RunInBackground on a worker, with OnPreExecute and OnPostExecute on the UI thread.</summary>
    public abstract class AsyncTask<TParams, TProgress, TResult> : Java.Lang.Object
    {
        protected abstract TResult RunInBackground(params TParams[] @params);

        protected virtual void OnPreExecute()
        {
        }

        protected virtual void OnPostExecute(TResult result)
        {
            OnPostExecute(Java.Lang.Object.Wrap(result));
        }

        protected virtual void OnPostExecute(Java.Lang.Object result)
        {
        }

        public AsyncTask<TParams, TProgress, TResult> Execute(params TParams[] @params)
        {
            Driver.Run(OnPreExecute);
            Task.Run(() =>
            {
                TResult result = RunInBackground(@params);
                Driver.Post(() => OnPostExecute(result));
            });
            return this;
        }
    }
}
