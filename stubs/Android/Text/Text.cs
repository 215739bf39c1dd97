// Stand-in for Android.Text (Mono.Android): the text-change event arguments and IEditable.
using System;
using System.Collections.Generic;

namespace Android.Text
{
    /// <summary>Editable text (what AfterTextChanged hands over).</summary>
    public interface IEditable : Java.Lang.ICharSequence
    {
    }

    /// <summary>Arguments of TextChanged: the new text and the changed range.</summary>
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            Text = text;
            Start = start;
            BeforeCount = beforeCount;
            AfterCount = afterCount;
        }

        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    /// <summary>Arguments of AfterTextChanged.</summary>
    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable)
        {
            Editable = editable;
        }

        public IEditable Editable { get; }
    }

    /// <summary>Text of an EditText as an IEditable.</summary>
    internal sealed class Editable : Java.Lang.Object, IEditable
    {
        private readonly string text;

        public Editable(string text)
        {
            this.text = text;
        }

        public int Length() => text.Length;
        public char CharAt(int index) => text[index];
        public override string ToString() => text;
    }
}
