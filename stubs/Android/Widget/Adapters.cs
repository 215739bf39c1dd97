// Stand-in for Android.Widget adapters and adapter views (Mono.Android): BaseAdapter(<T>), ArrayAdapter, SimpleAdapter, Filter, ListView, Spinner, AutoCompleteTextView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.Widget
{
    /// <summary>Gives the items of a list and a view for each.</summary>
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    /// <summary>An adapter for a ListView.</summary>
    public interface IListAdapter : IAdapter
    {
    }

    /// <summary>An adapter for a Spinner.</summary>
    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    /// <summary>An adapter that can filter its items.</summary>
    public interface IFilterable
    {
        Filter Filter { get; }
    }

    /// <summary>Base of the adapters; NotifyDataSetChanged makes the views that show it build their items again.</summary>
    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        /// <summary>Raised by NotifyDataSetChanged; the adapter views listen.</summary>
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        public void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }
    }

    /// <summary>A BaseAdapter with typed items.</summary>
    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(this[position]);
    }

    /// <summary>Shows each item's text in a one-TextView layout; filters by prefix.</summary>
    public class ArrayAdapter : BaseAdapter, IFilterable
    {
        private readonly Context context;
        private readonly int resource;
        private int dropDownResource;
        private List<object> original;
        internal List<object> Items;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.context = context;
            resource = dropDownResource = textViewResourceId;
            Items = objects.Cast<object>().ToList();
            Filter = new ArrayFilter(this);
        }

        public Filter Filter { get; }

        public override int Count => Items.Count;

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
        {
            return new ArrayAdapter(context, textViewResId, context.Resources.GetStringArray(textArrayResId));
        }

        public void SetDropDownViewResource(int resource)
        {
            dropDownResource = resource;
        }

        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(Items[position]);

        public override long GetItemId(int position) => position;

        /// <summary>Position of an item (compared by value), -1 when absent.</summary>
        public int GetPosition(Java.Lang.Object item) => Items.FindIndex(i => Equals(i, Java.Lang.Object.Unwrap(item)));

        /// <summary>
        /// GetView ignores convertView and inflates a new view for every call, whereas Android's
        /// ArrayAdapter reuses convertView when one is passed.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) => ItemView(position, resource, parent);

        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => ItemView(position, dropDownResource, parent);

        private View ItemView(int position, int layout, ViewGroup parent)
        {
            View view = LayoutInflater.From(context).Inflate(layout, parent, false);
            // When the layout root is not a TextView, this stub uses the first TextView found
            // depth-first, whereas Android's ArrayAdapter without a field id throws an
            // IllegalStateException.
            TextView text = view as TextView ?? Find<TextView>(view);
            text.Text = Items[position]?.ToString();
            return view;
        }

        private static T Find<T>(View view) where T : View
        {
            if (view is T t)
            {
                return t;
            }
            return (view as ViewGroup)?.Children.Select(Find<T>).FirstOrDefault(v => v != null);
        }

        /// <summary>Android's ArrayFilter: items whose text, or a word of it, starts with the prefix (ignoring case).</summary>
        private sealed class ArrayFilter : Filter
        {
            private readonly ArrayAdapter adapter;

            public ArrayFilter(ArrayAdapter adapter)
            {
                this.adapter = adapter;
            }

            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                List<object> all = adapter.original ?? (adapter.original = adapter.Items.ToList());
                string prefix = constraint?.ToString().ToLowerInvariant() ?? "";
                List<object> found = prefix.Length == 0 ? all.ToList() : all.Where(i =>
                {
                    string s = (i?.ToString() ?? "").ToLowerInvariant();
                    return s.StartsWith(prefix) || s.Split(' ').Any(w => w.StartsWith(prefix));
                }).ToList();
                return new FilterResults { Values = new Holder(found), Count = found.Count };
            }

            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                adapter.Items = ((Holder)results.Values).Items;
                adapter.NotifyDataSetChanged();
            }

            private sealed class Holder : Java.Lang.Object
            {
                public readonly List<object> Items;

                public Holder(List<object> items)
                {
                    Items = items;
                }
            }
        }
    }

    /// <summary>Shows maps of values: each key in "from" goes to the TextView with the id in "to".</summary>
    public class SimpleAdapter : BaseAdapter
    {
        private readonly Context context;
        private readonly IList<IDictionary<string, object>> data;
        private readonly int resource;
        private readonly string[] from;
        private readonly int[] to;

        public SimpleAdapter(Context context, IList<IDictionary<string, object>> data, int resource, string[] from, int[] to)
        {
            this.context = context;
            this.data = data;
            this.resource = resource;
            this.from = from;
            this.to = to;
        }

        public override int Count => data.Count;
        /// <summary>
        /// GetItem returns the row's pairs joined into one "key=value, ..." string in this stub,
        /// whereas Android's SimpleAdapter returns the map itself.
        /// </summary>
        public override Java.Lang.Object GetItem(int position) => new Java.Lang.String(string.Join(", ", data[position].Select(p => p.Key + "=" + p.Value)));
        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = LayoutInflater.From(context).Inflate(resource, parent, false);
            for (int i = 0; i < from.Length; i++)
            {
                // Only TextView targets are filled here, whereas Android's SimpleAdapter also
                // binds Checkable and ImageView targets.
                if (view.FindViewById(to[i]) is TextView text && data[position].TryGetValue(from[i], out object value))
                {
                    text.Text = value?.ToString();
                }
            }
            return view;
        }
    }

    /// <summary>Filters an adapter: PerformFiltering, then PublishResults on the UI thread.</summary>
    public abstract class Filter : Java.Lang.Object
    {
        protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);

        protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

        public void InvokeFilter(string text)
        {
            Java.Lang.ICharSequence constraint = text == null ? null : new Java.Lang.String(text);
            FilterResults results = PerformFiltering(constraint);
            // PerformFiltering runs at once on the calling thread in this stub, whereas Android
            // runs it on a worker thread; only PublishResults is posted.
            Driver.Post(() => PublishResults(constraint, results ?? new FilterResults()));
        }

        /// <summary>What PerformFiltering found.</summary>
        public class FilterResults : Java.Lang.Object
        {
            public Java.Lang.Object Values { get; set; }
            public int Count { get; set; }
        }
    }

    /// <summary>A view whose children come from an adapter.</summary>
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        internal abstract IAdapter RawAdapter { get; }

        public int Count => RawAdapter?.Count ?? 0;

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public Java.Lang.Object GetItemAtPosition(int position) => RawAdapter?.GetItem(position);

        /// <summary>Raises ItemClick for the item at the position (a tap on it).</summary>
        internal bool PerformItemClick(int position)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(position));
            return ItemClick != null;
        }

        internal void RaiseItemSelected(int position)
        {
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }

        /// <summary>Listens to a new adapter (and stops listening to the old one), then builds the items.</summary>
        internal void Listen(IAdapter old, IAdapter adapter)
        {
            if (old is BaseAdapter o)
            {
                o.Changed -= Rebuild;
            }
            if (adapter is BaseAdapter n)
            {
                n.Changed += Rebuild;
            }
            Rebuild();
        }

        internal abstract void Rebuild();

        /// <summary>Arguments of ItemClick.</summary>
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }

        /// <summary>Arguments of ItemSelected.</summary>
        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    /// <summary>A list: one child view per adapter item.</summary>
    public class ListView : AdapterView
    {
        private IListAdapter adapter;

        public ListView(Context context) : base(context)
        {
        }

        public IListAdapter Adapter
        {
            get => adapter;
            set
            {
                IListAdapter old = adapter;
                adapter = value;
                Listen(old, value);
            }
        }

        internal override IAdapter RawAdapter => adapter;

        /// <summary>Scrolls to an item; every item is on screen here, so nothing moves.</summary>
        public void SetSelection(int position)
        {
        }

        internal override void Rebuild()
        {
            RemoveAllViews();
            for (int i = 0; i < (adapter?.Count ?? 0); i++)
            {
                // Every item gets a view at once and nothing is recycled, whereas Android's
                // ListView builds views only for the rows on screen.
                AddView(adapter.GetView(i, null, this));
            }
        }
    }

    /// <summary>A drop-down choice: shows the selected item; selecting raises ItemSelected (queued, once per change, as Android does on layout).</summary>
    public class Spinner : AdapterView
    {
        private ISpinnerAdapter adapter;
        private int selected = -1;
        private int notified = -1;

        public Spinner(Context context) : base(context)
        {
        }

        public ISpinnerAdapter Adapter
        {
            get => adapter;
            set
            {
                ISpinnerAdapter old = adapter;
                adapter = value;
                selected = value != null && value.Count > 0 ? 0 : -1;
                Listen(old, value);
            }
        }

        internal override IAdapter RawAdapter => adapter;

        public int SelectedItemPosition => selected;

        public Java.Lang.Object SelectedItem => selected >= 0 ? adapter.GetItem(selected) : null;

        public void SetSelection(int position)
        {
            if (adapter != null && position >= 0 && position < adapter.Count)
            {
                selected = position;
                Rebuild();
            }
        }

        internal override void Rebuild()
        {
            RemoveAllViews();
            int count = adapter?.Count ?? 0;
            if (selected >= count || (selected < 0 && count > 0))
            {
                selected = count > 0 ? Math.Min(Math.Max(selected, 0), count - 1) : -1;
            }
            if (selected >= 0)
            {
                AddView(adapter.GetView(selected, null, this));
            }
            Driver.Post(() =>
            {
                if (selected != notified)
                {
                    notified = selected;
                    if (selected >= 0)
                    {
                        RaiseItemSelected(selected);
                    }
                }
            });
        }
    }

    /// <summary>A text field with suggestions: typing filters the adapter; the drop-down lists its items.</summary>
    public class AutoCompleteTextView : EditText
    {
        private IListAdapter adapter;

        public AutoCompleteTextView(Context context) : base(context)
        {
            TextChanged += (s, e) =>
            {
                if (adapter is IFilterable filterable && Text.Length >= Threshold && !completing)
                {
                    filterable.Filter.InvokeFilter(Text);
                    // The drop-down is marked as showing even when the filter finds nothing,
                    // whereas Android shows it only once the filter has results.
                    IsPopupShowing = true;
                }
            };
        }

        private bool completing;

        public IListAdapter Adapter
        {
            get => adapter;
            set => adapter = value;
        }

        public int Threshold { get; set; } = 2;

        /// <summary>True while the drop-down shows.</summary>
        public bool IsPopupShowing { get; private set; }

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        public void ShowDropDown()
        {
            IsPopupShowing = adapter != null;
        }

        /// <summary>Chooses item n of the drop-down: its text goes into the field, then ItemClick.</summary>
        internal void Complete(int position)
        {
            string text = adapter.GetItem(position)?.ToString();
            completing = true;
            try
            {
                Text = text;
            }
            finally
            {
                completing = false;
            }
            IsPopupShowing = false;
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(position));
        }
    }
}
