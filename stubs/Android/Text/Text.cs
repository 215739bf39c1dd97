// Stand-in for Android.Text (Mono.Android): the text-change event arguments.
using System;

namespace Android.Text
{
    /// <summary>Arguments of TextChanged.</summary>
    public class TextChangedEventArgs : EventArgs
    {
    }

    /// <summary>Arguments of AfterTextChanged.</summary>
    public class AfterTextChangedEventArgs : EventArgs
    {
    }
}
