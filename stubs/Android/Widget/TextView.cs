// Stand-in for Android.Widget text and button views (Mono.Android): TextView, EditText, Button, CompoundButton, CheckBox, RadioButton.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    /// <summary>Shows text; setting Text raises TextChanged and AfterTextChanged, as Android's text watchers do.</summary>
    public class TextView : View
    {
        private string text = "";

        public TextView(Context context) : base(context)
        {
        }

        /// <summary>The layout's android:hint, shown while the text is empty.</summary>
        internal string Hint;

        public virtual string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs());
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
            }
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public void Append(string text)
        {
            Text = this.text + text;
        }

        public int Length() => text.Length;

        public void SetTextColor(Color color)
        {
        }
    }

    /// <summary>Editable text field.</summary>
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    /// <summary>A push button.</summary>
    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    /// <summary>A two-state button; a tap toggles it (raising CheckedChange) before Click.</summary>
    public class CompoundButton : Button
    {
        private bool isChecked;

        public CompoundButton(Context context) : base(context)
        {
        }

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    CheckedChange?.Invoke(this, new CheckedChangeEventArgs());
                }
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        internal virtual void Toggle()
        {
            Checked = !Checked;
        }

        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        /// <summary>Arguments of CheckedChange.</summary>
        public class CheckedChangeEventArgs : EventArgs
        {
        }
    }

    /// <summary>A check box.</summary>
    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    /// <summary>A radio button: a tap checks it, never unchecks it.</summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        internal override void Toggle()
        {
            Checked = true;
        }
    }
}
