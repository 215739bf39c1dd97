// Stand-in for Android.Widget text and button views (Mono.Android): TextView, EditText, Button, CompoundButton, CheckBox, RadioButton, Switch, RadioGroup.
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

        public string Hint { get; set; }

        /// <summary>Colour set by SetTextColor.</summary>
        internal Color? TextColor;

        public virtual string Text
        {
            get => text;
            set
            {
                string old = text;
                text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, old.Length, text.Length));
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new Editable(text)));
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
            TextColor = color;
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
                    CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                    (ParentGroup as RadioGroup)?.OnChildChecked(this, value);
                }
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual void Toggle()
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
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    /// <summary>A check box.</summary>
    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    /// <summary>A switch.</summary>
    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }
    }

    /// <summary>A radio button: a tap checks it, never unchecks it.</summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        public override void Toggle()
        {
            Checked = true;
        }
    }

    /// <summary>Radio buttons of which one is checked; checking one unchecks the others.</summary>
    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }

        public int CheckedRadioButtonId => Children.OfType<RadioButton>().FirstOrDefault(r => r.Checked)?.Id ?? -1;

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public void Check(int id)
        {
            RadioButton button = Children.OfType<RadioButton>().FirstOrDefault(r => r.Id == id);
            if (button != null)
            {
                button.Checked = true;
            }
        }

        public void ClearCheck()
        {
            foreach (RadioButton r in Children.OfType<RadioButton>())
            {
                r.Checked = false;
            }
        }

        internal void OnChildChecked(CompoundButton button, bool isChecked)
        {
            if (isChecked)
            {
                foreach (RadioButton other in Children.OfType<RadioButton>().Where(r => r != button))
                {
                    other.Checked = false;
                }
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(button.Id));
            }
        }

        /// <summary>Arguments of RadioGroup.CheckedChange.</summary>
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId)
            {
                CheckedId = checkedId;
            }

            public int CheckedId { get; }
        }
    }
}
