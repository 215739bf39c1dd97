// The phone's screen and keys: shows the app as text and runs the device commands on it (used by the console and the tests).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Xamarin.Controls;

namespace Device
{
    /// <summary>Starts the app; Screen() prints what shows, Execute(line) runs one command and waits until the app settles.</summary>
    public sealed class Phone : IDisposable
    {
        private int toastsSeen;

        public Phone()
        {
            Driver.Start(typeof(NavigationDrawer.LoginActivity).Assembly);
        }

        public void Dispose()
        {
            Driver.Stop();
        }

        /// <summary>The activity and its title, each visible view, the menu, then dialogs, the HUD and new toasts.</summary>
        public string Screen()
        {
            return Driver.Run(() =>
            {
                var sb = new StringBuilder();
                Activity activity = Driver.CurrentActivity;
                if (activity == null)
                {
                    sb.AppendLine("(la app está cerrada)");
                }
                else
                {
                    sb.AppendLine("== " + activity.GetType().Name + ": " + Title(activity) + " ==");
                    Tree(sb, activity.Window.DecorView, 0, null);
                    foreach (var group in MenuItems(activity).GroupBy(m => m.Nav == null ? "menú: " : "cajón: "))
                    {
                        sb.AppendLine(group.Key + string.Join(" | ", group.Select(m => Name(m.Item) + " \"" + m.Item.Title + "\"")));
                    }
                }
                foreach (Dialog dialog in Driver.Dialogs)
                {
                    sb.AppendLine("-- diálogo --");
                    Tree(sb, dialog.Window.DecorView, 1, null);
                }
                if (Driver.Hud != null)
                {
                    sb.AppendLine("HUD: " + Driver.Hud);
                }
                IReadOnlyList<string> toasts = Driver.Toasts;
                for (; toastsSeen < toasts.Count; toastsSeen++)
                {
                    sb.AppendLine("toast: " + toasts[toastsSeen]);
                }
                return sb.ToString();
            });
        }

        /// <summary>Runs a command: type, tap, pick, tab, menu, back, barcode, tag, sign, offline, online.</summary>
        public void Execute(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 2);
            string verb = parts[0].ToLowerInvariant();
            string rest = parts.Length > 1 ? parts[1].Trim() : "";
            switch (verb)
            {
                // Nothing is scanned here: the command only stores the text in Driver.Barcode or
                // Driver.TagEpc.
                case "barcode": Driver.Barcode = rest; break;
                case "tag": Driver.TagEpc = rest; break;
                case "offline": Driver.Connected = false; break;
                case "online": Driver.Connected = true; break;
                // "menu" does nothing, unlike a phone's menu key, which opens the options menu.
                // Screen already lists every visible options and drawer item, and tap reaches them
                // by id or title.
                case "menu": break;
                case "type": Driver.Run(() => Type(rest)); break;
                case "tap": Driver.Run(() => Tap(rest)); break;
                case "pick": Driver.Run(() => Pick(rest)); break;
                // No swipe or tab touch takes place: the first touchable ViewPager's CurrentItem
                // is set directly, and Number throws when the text is not an integer.
                case "tab": Driver.Run(() => Top<ViewPager>().CurrentItem = Number(rest)); break;
                case "back": Driver.Run(Back); break;
                // In place of a finger's drawing, every sign command hands the same fixed array of
                // coordinates to the pad named by rest.
                case "sign": Driver.Run(() => Find<SignaturePadView>(rest).AddStroke(new float[] { 20, 120, 120, 40, 220, 140, 320, 60, 420, 150 })); break;
                default: throw new ArgumentException("Comando desconocido: " + verb + " (type, tap, pick, tab, menu, back, barcode, tag, sign, offline, online, quit)");
            }
            Driver.Settle();
        }

        private static string Title(Activity activity)
        {
            return activity is AppCompatActivity compat && compat.SupportActionBar != null ? compat.SupportActionBar.Title : activity.Title;
        }

        private static string Name(View view) => view.IdName ?? Driver.ResourceName(view.Id);

        private static string Name(IMenuItem item) => ((Menu.Item)item).IdName ?? Driver.ResourceName(item.ItemId);

        /// <summary>Visible children as the screen shows them: a ViewPager only its current page, a Spinner none.</summary>
        private static IEnumerable<View> Shown(View view)
        {
            if (view is ViewPager pager)
            {
                return pager.CurrentView == null ? new View[0] : new[] { pager.CurrentView };
            }
            if (view is Spinner || view is NavigationView || !(view is ViewGroup group))
            {
                return new View[0];
            }
            return group.Children.Where(c => c.Visibility == ViewStates.Visible);
        }

        private static void Tree(StringBuilder sb, View view, int depth, string prefix)
        {
            string line = Describe(view);
            if (line != null || prefix != null)
            {
                sb.Append(' ', depth * 2).AppendLine(prefix == null ? line : (prefix + " " + line).TrimEnd());
                depth++;
            }
            bool list = view is ListView || view is RecyclerView;
            int index = 0;
            foreach (View child in Shown(view).ToList())
            {
                Tree(sb, child, depth, list ? "[" + index++ + "]" : null);
            }
        }

        /// <summary>One line for a view (type#id and its state), null for a plain container without id.</summary>
        private static string Describe(View view)
        {
            string id = Name(view);
            string state;
            switch (view)
            {
                case AutoCompleteTextView auto:
                    state = Text(auto) + (auto.IsPopupShowing && auto.Adapter != null ? " sugerencias: " + Items(auto.Adapter) : "");
                    break;
                case CompoundButton check:
                    state = (check is RadioButton ? (check.Checked ? "(o) " : "( ) ") : (check.Checked ? "[x] " : "[ ] ")) + Quote(check.Text);
                    break;
                case TextView text:
                    state = Text(text);
                    break;
                case Spinner spinner:
                    state = "[" + Label(spinner.GetChildAt(0)) + "] opciones: " + (spinner.Adapter == null ? "" : Items(spinner.Adapter));
                    break;
                case SeekBar seek:
                    state = "progreso " + seek.Progress;
                    break;
                case ImageView image:
                    state = Image(image.Image);
                    break;
                case SearchView search:
                    state = "buscar " + Quote(search.Query);
                    break;
                case Toolbar toolbar:
                    state = Quote(toolbar.Title) + (toolbar.Subtitle != null ? " / " + Quote(toolbar.Subtitle) : "");
                    break;
                case ViewPager pager:
                    state = "pestañas: " + Tabs(pager);
                    break;
                case SignaturePadView pad:
                    state = pad.IsBlank ? "firma vacía" : "firmado";
                    break;
                default:
                    state = null;
                    break;
            }
            if (state == null && id == null && !(view is ListView || view is RecyclerView))
            {
                return null;
            }
            return view.GetType().Name + (id != null ? "#" + id : "") + (state != null ? " " + state : "") + (view.Enabled ? "" : " (deshabilitado)");
        }

        /// <summary>"[imagen WxH]" for a bitmap, "[color #AARRGGBB]" for a colour, null when empty.</summary>
        private static string Image(object image)
        {
            switch (image)
            {
                case Bitmap bitmap: return "[imagen " + bitmap.Width + "x" + bitmap.Height + "]";
                case BitmapDrawable drawable: return Image((object)drawable.Bitmap) ?? "[imagen]";
                case ColorDrawable color: return "[color " + color.Color + "]";
                case null: return null;
                default: return "[imagen]";
            }
        }

        private static string Quote(string s) => s == null ? "\"\"" : "\"" + s.Replace("\n", "\\n") + "\"";

        private static string Text(TextView view) => Quote(view.Text) + (view.Text.Length == 0 && view.Hint != null ? " (" + view.Hint + ")" : "");

        /// <summary>All texts in a view's subtree, joined.</summary>
        private static string Label(View view)
        {
            if (view == null)
            {
                return "";
            }
            if (view is TextView text)
            {
                return text.Text;
            }
            return string.Join(" ", Shown(view).Select(Label).Where(s => s.Length > 0));
        }

        private static string Items(IAdapter adapter)
        {
            return string.Join(" | ", Enumerable.Range(0, adapter.Count).Select(i => i + " " + (adapter is ArrayAdapter
                ? adapter.GetItem(i)?.ToString()
                : Label(adapter is ISpinnerAdapter s ? s.GetDropDownView(i, null, null) : adapter.GetView(i, null, null)))));
        }

        private static string Tabs(ViewPager pager)
        {
            PagerAdapter adapter = pager.Adapter;
            return adapter == null ? "" : string.Join(" | ", Enumerable.Range(0, adapter.Count).Select(i =>
            {
                string title = i + " " + adapter.GetPageTitleFormatted(i);
                return i == pager.CurrentItem ? "[" + title + "]" : title;
            }));
        }

        /// <summary>Visible items of the options menu and of the drawer's NavigationView.</summary>
        private static IEnumerable<(IMenuItem Item, NavigationView Nav)> MenuItems(Activity activity)
        {
            var items = new List<(IMenuItem, NavigationView)>();
            if (activity.OptionsMenu != null)
            {
                items.AddRange(activity.OptionsMenu.Items.Where(i => i.IsVisible).Select(i => ((IMenuItem)i, (NavigationView)null)));
            }
            foreach (NavigationView nav in All(activity.Window.DecorView).OfType<NavigationView>())
            {
                items.AddRange(((Menu)nav.Menu).Items.Where(i => i.IsVisible).Select(i => ((IMenuItem)i, nav)));
            }
            return items;
        }

        private static IEnumerable<View> All(View view)
        {
            yield return view;
            foreach (View child in (view as ViewGroup)?.Children.ToList() ?? new List<View>())
            {
                foreach (View v in All(child))
                {
                    yield return v;
                }
            }
        }

        /// <summary>Visible views that can be touched: the top dialog's when one shows, else the activity's.</summary>
        private static List<View> Touchable()
        {
            Dialog dialog = Driver.Dialogs.LastOrDefault();
            View root = dialog != null ? dialog.Window.DecorView : Driver.CurrentActivity?.Window.DecorView;
            var views = new List<View>();
            void Walk(View v)
            {
                views.Add(v);
                // Stacked children (fragments added into a FrameLayout): the top one is touched first.
                IEnumerable<View> children = Shown(v).ToList();
                foreach (View child in v is FrameLayout ? children.Reverse() : children)
                {
                    Walk(child);
                }
            }
            if (root != null)
            {
                Walk(root);
            }
            return views;
        }

        /// <summary>Views named key: by id name first, then by text or hint.</summary>
        private static List<View> Matches(string key)
        {
            List<View> views = Touchable();
            List<View> byId = views.Where(v => string.Equals(Name(v), key, StringComparison.OrdinalIgnoreCase)).ToList();
            return byId.Count > 0 ? byId : views.Where(v => v is TextView t && (string.Equals(t.Text.Trim(), key, StringComparison.OrdinalIgnoreCase)
                || string.Equals(t.Hint?.Trim(), key, StringComparison.OrdinalIgnoreCase))).ToList();
        }

        /// <summary>The view named by "key" or "key n" (n-th match, from 0).</summary>
        private static View Pick(string spec, out List<View> all)
        {
            all = Matches(spec);
            int index = 0;
            int space = spec.LastIndexOf(' ');
            if (all.Count == 0 && space > 0 && int.TryParse(spec.Substring(space + 1), out index))
            {
                all = Matches(spec.Substring(0, space));
            }
            return index < all.Count ? all[index] : null;
        }

        private static ArgumentException Missing(string key)
        {
            return new ArgumentException("No hay nada llamado \"" + key + "\" en pantalla" + (Driver.Dialogs.Count > 0 ? " (hay un diálogo abierto)" : ""));
        }

        private static T Find<T>(string spec) where T : View
        {
            return Pick(spec, out _) as T ?? Touchable().OfType<T>().FirstOrDefault(v => string.Equals(Name(v), spec, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException("No hay " + typeof(T).Name + " \"" + spec + "\" en pantalla");
        }

        private static T Top<T>() where T : View
        {
            return Touchable().OfType<T>().FirstOrDefault() ?? throw new ArgumentException("No hay " + typeof(T).Name + " en pantalla" + (Driver.Dialogs.Count > 0 ? " (hay un diálogo abierto)" : ""));
        }

        private static int Number(string s)
        {
            return int.TryParse(s.Trim(), out int n) ? n : throw new ArgumentException("Se esperaba un número: " + s);
        }

        private static void Type(string rest)
        {
            string[] parts = rest.Split(new[] { ' ' }, 2);
            string text = parts.Length > 1 ? parts[1] : "";
            View view = Pick(parts[0], out _) ?? throw Missing(parts[0]);
            if (!view.Enabled)
            {
                throw new ArgumentException(parts[0] + " está deshabilitado");
            }
            view.RequestFocus();
            switch (view)
            {
                case SearchView search: search.SetQuery(text, false); break;
                case SeekBar bar: bar.Progress = Number(text); break;
                case EditText edit: edit.Text = text; break;
                default: throw new ArgumentException(parts[0] + " no admite texto");
            }
        }

        private static void Tap(string spec)
        {
            Activity activity = Driver.CurrentActivity;
            if (spec.Equals("home", StringComparison.OrdinalIgnoreCase) && Driver.Dialogs.Count == 0 && activity is AppCompatActivity compat && compat.SupportActionBar != null)
            {
                Home(compat);
                return;
            }
            View view = Pick(spec, out _);
            if (view == null)
            {
                var item = Driver.Dialogs.Count == 0 && activity != null ? MenuItems(activity).FirstOrDefault(m => string.Equals(Name(m.Item), spec, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(m.Item.Title, spec, StringComparison.OrdinalIgnoreCase)) : default;
                if (item.Item == null)
                {
                    throw Missing(spec);
                }
                if (item.Nav != null)
                {
                    item.Nav.Select(item.Item);
                }
                else
                {
                    activity.OnOptionsItemSelected(item.Item);
                }
                return;
            }
            if (!view.Enabled)
            {
                throw new ArgumentException(spec + " está deshabilitado");
            }
            if (!view.HasOnClickListeners && !(view is CompoundButton))
            {
                // A real touch would be dispatched to the row. Here a view with no click listener
                // that is not a CompoundButton is climbed parent by parent up to its ListView, and
                // the list gets PerformItemClick with that row's index among its children.
                for (View row = view; row.ParentGroup != null; row = row.ParentGroup)
                {
                    if (row.ParentGroup is ListView list)
                    {
                        int position = list.Children.IndexOf(row);
                        list.PerformItemClick(position);
                        return;
                    }
                }
            }
            view.PerformClick();
        }

        /// <summary>The toolbar's navigation button: the drawer toggle, else Home in OnOptionsItemSelected, else Up.</summary>
        private static void Home(AppCompatActivity activity)
        {
            if (activity.SupportActionBar.Toolbar.Navigation != null)
            {
                activity.SupportActionBar.Toolbar.Navigation();
            }
            else if (!activity.OnOptionsItemSelected(new Menu.Item { ItemId = Android.Resource.Id.Home }) && activity.SupportActionBar.HomeAsUp)
            {
                activity.OnSupportNavigateUp();
            }
        }

        private static void Pick(string rest)
        {
            int space = rest.LastIndexOf(' ');
            if (space < 0)
            {
                throw new ArgumentException("Uso: pick <id> <n>");
            }
            int n = Number(rest.Substring(space + 1));
            string key = rest.Substring(0, space);
            View view = Pick(key, out _) ?? throw Missing(key);
            switch (view)
            {
                case ListView list when n < list.ChildCount:
                    list.PerformItemClick(n);
                    break;
                case Spinner spinner when n < spinner.Count:
                    spinner.SetSelection(n);
                    break;
                case AutoCompleteTextView auto when auto.Adapter != null && n < auto.Adapter.Count:
                    auto.Complete(n);
                    break;
                case RecyclerView recycler when n < recycler.ChildCount:
                    recycler.GetChildAt(n).PerformClick();
                    break;
                default:
                    throw new ArgumentException(key + " no tiene el elemento " + n);
            }
        }

        /// <summary>Back: cancels the top dialog (when it can be cancelled), else the activity's OnBackPressed.</summary>
        private static void Back()
        {
            Dialog dialog = Driver.Dialogs.LastOrDefault();
            if (dialog != null)
            {
                if (dialog.Cancelable)
                {
                    dialog.Cancel();
                }
                return;
            }
            Driver.CurrentActivity?.OnBackPressed();
        }
    }
}
