// Stand-in for Android.Util.Log (Mono.Android): log lines go to standard error, as logcat lines.
namespace Android.Util
{
    /// <summary>The system log.</summary>
    public static class Log
    {
        public static int Info(string tag, string msg)
        {
            System.Console.Error.WriteLine("I/" + tag + ": " + msg);
            return 0;
        }
    }
}
