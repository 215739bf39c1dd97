// Stand-in for Android.App.Dialog, AlertDialog (+Builder), ProgressDialog and DatePickerDialog (Mono.Android): showing dialogs are kept by the host.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>A window over the activity; while showing it is in Driver.Dialogs.</summary>
    public class Dialog : Java.Lang.Object
    {
        /// <summary>
        /// The dialog's window is built from Context, so this stub ignores any theme, where
        /// Android's dialog window takes the theme of the context it is given.
        /// </summary>
        private Window window;

        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public Window Window => window ?? (window = new Window(Context));
        public bool IsShowing { get; private set; }

        /// <summary>False when back and taps outside must not close it.</summary>
        internal bool Cancelable = true;

        /// <summary>The activity this dialog belongs to (through context wrappers).</summary>
        internal Activity Owner
        {
            get
            {
                Context c = Context;
                while (c is ContextWrapper w && !(c is Activity))
                {
                    c = w.BaseContext;
                }
                return c as Activity;
            }
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        /// <summary>
        /// The flag is ignored here, where Android uses it to decide whether a touch outside the
        /// window cancels the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel)
        {
        }

        public virtual void Show()
        {
            if (!IsShowing)
            {
                IsShowing = true;
                Driver.AddDialog(this);
            }
        }

        public void Dismiss()
        {
            if (IsShowing)
            {
                IsShowing = false;
                Driver.RemoveDialog(this);
            }
        }

        /// <summary>Closes the dialog as back does.</summary>
        public void Cancel()
        {
            // Nothing is notified of the cancel here; in Android, cancel sends the cancel
            // listener's message before dismissing.
            Dismiss();
        }
    }

    /// <summary>A dialog with a title, a message, a custom view and up to three buttons; a button dismisses it, then calls its handler.</summary>
    public class AlertDialog : Dialog
    {
        private readonly List<(int Which, string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();
        private string title;
        private string message;
        private View view;
        private bool built;

        protected AlertDialog(Context context) : base(context)
        {
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }

        public void SetView(View view)
        {
            this.view = view;
        }

        internal void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons.Add((which, text, handler));
        }

        /// <summary>Builds the window's views the first time: title, message, custom view, buttons.</summary>
        public override void Show()
        {
            if (!built)
            {
                built = true;
                var root = (ViewGroup)Window.DecorView;
                var panel = new LinearLayout(Context);
                if (title != null)
                {
                    panel.AddView(new TextView(Context) { Text = title, IdName = "alertTitle" });
                }
                if (message != null)
                {
                    panel.AddView(new TextView(Context) { Text = message, IdName = "message" });
                }
                if (view != null)
                {
                    view.ParentGroup?.RemoveView(view);
                    panel.AddView(view);
                }
                foreach (var (which, text, handler) in buttons)
                {
                    var button = new Button(Context) { Text = text };
                    button.Click += (s, e) =>
                    {
                        // The dialog is dismissed before the handler runs, whereas Android runs
                        // the click listener first and dismisses afterwards.
                        Dismiss();
                        handler?.Invoke(this, new DialogClickEventArgs());
                    };
                    panel.AddView(button);
                }
                if (root.ChildCount == 0)
                {
                    root.AddView(panel);
                }
            }
            base.Show();
        }

        /// <summary>Collects what the dialog shows, then creates it.</summary>
        public class Builder : Java.Lang.Object
        {
            private readonly Context context;
            private readonly List<(int, string, EventHandler<DialogClickEventArgs>)> buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();
            private string title;
            private string message;
            private View view;

            public Builder(Context context)
            {
                this.context = context;
            }

            /// <summary>
            /// The theme id is ignored, unlike Android, which gives the dialog that theme.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context)
            {
            }

            public Builder SetTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                this.message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                this.view = view;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-1, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-2, text, handler);

            private Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons.RemoveAll(b => b.Item1 == which);
                buttons.Add((which, text, handler));
                return this;
            }

            public AlertDialog Create() => Fill(new AlertDialog(context));

            public AlertDialog Show()
            {
                AlertDialog dialog = Create();
                dialog.Show();
                return dialog;
            }

            /// <summary>Gives a new dialog (also a Support one) what this builder holds.</summary>
            internal T Fill<T>(T dialog) where T : AlertDialog
            {
                dialog.title = title;
                dialog.message = message;
                dialog.view = view;
                buttons.Sort((a, b) => b.Item1.CompareTo(a.Item1));
                foreach (var (which, text, handler) in buttons)
                {
                    dialog.SetButton(which, text, handler);
                }
                return dialog;
            }
        }
    }

    /// <summary>A dialog with a message and a spinner.</summary>
    public class ProgressDialog : AlertDialog
    {
        /// <summary>
        /// No progress indicator is added, so it shows as a plain AlertDialog.
        /// </summary>
        public ProgressDialog(Context context) : base(context)
        {
        }
    }

    /// <summary>A date picker dialog; present for `using static Android.App.DatePickerDialog;`.</summary>
    public class DatePickerDialog : AlertDialog
    {
        /// <summary>
        /// No date picker is built, so it shows as a plain AlertDialog.
        /// </summary>
        public DatePickerDialog(Context context) : base(context)
        {
        }
    }
}
