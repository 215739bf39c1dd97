// Stand-in for Android.Text (Mono.Android): the text-change event arguments.
using System;
using System.Collections.Generic;

namespace Android.Text
{
    /// <summary>Arguments of TextChanged: the new text.</summary>
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text)
        {
            Text = text;
        }

        public IEnumerable<char> Text { get; }
    }

    /// <summary>Arguments of AfterTextChanged.</summary>
    public class AfterTextChangedEventArgs : EventArgs
    {
    }
}
