// Stand-in for Android.OS (Mono.Android): Bundle, Handler, Message, AsyncTask, IBinder and IParcelable.
namespace Android.OS
{
    /// <summary>Saved state handed to OnCreate; the host always passes null.</summary>
    public sealed class Bundle : Java.Lang.Object
    {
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

    /// <summary>A message sent to a Handler.</summary>
    public sealed class Message : Java.Lang.Object
    {
        public Java.Lang.Object Obj { get; set; }
    }

    /// <summary>Receives messages on the UI thread.</summary>
    public class Handler : Java.Lang.Object
    {
        public virtual void HandleMessage(Message msg)
        {
        }
    }

    /// <summary>Background work with UI-thread callbacks (the app declares one and never runs it).</summary>
    public abstract class AsyncTask<TParams, TProgress, TResult> : Java.Lang.Object
    {
        protected abstract TResult RunInBackground(params TParams[] @params);

        protected virtual void OnPreExecute()
        {
        }

        protected virtual void OnPostExecute(Java.Lang.Object result)
        {
        }
    }
}
