/*
 * Backs a ListView of checklist rows: each CheckListmodel's name, tick, Cantidad counter and
 * comment button are shown, and every change is written straight to the database. Binding stores
 * the row position in each control's Tag through MyWrapper, so the click handlers, attached once
 * per recycled view, look up the current item in items at click time. Ticking, the plus and minus
 * buttons and the comment dialog keep Check and Cantidad in step and update the stored row of
 * AyudaClass.VIN with the same Name and ID, or insert it. CheckFilter narrows items to a
 * case-insensitive name match over originalCheck.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using NavigationDrawer.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using NavigationDrawer.CustomClasses;
using Newtonsoft.Json;

namespace NavigationDrawer
{
    public class CheckAdapter : BaseAdapter<CheckListmodel>, IFilterable
    {
        /// <summary>
        /// Rows currently shown; it starts as the same list as originalCheck and is replaced by
        /// each filter result, so Count, the indexer and the tagged positions all refer to it.
        /// </summary>
        List<CheckListmodel> items;
        private ZalsanixItemDatabase database;
        Context context;
        /// <summary>
        /// Full list sorted by ID; filters always match against it, so changing or clearing the
        /// text can bring back rows that an earlier filter hid.
        /// </summary>
        List<CheckListmodel> originalCheck;

        public CheckAdapter(Context context,List<CheckListmodel> checks) : base()
        {
            database = new ZalsanixItemDatabase();
            this.context = context;
            // Sorting here fixes the display order; for example, IDs 7, 2 and 5 are shown as 2, 5,
            // 7.
            originalCheck = checks.OrderBy(x => x.ID).ToList();
            items = originalCheck;
            Filter = new CheckFilter(this);
        }
        public override CheckListmodel this[int position]
        {
            get
            {
                return items[position];
            }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override long GetItemId(int position)
        {
            // Returns the position itself, so an id names a slot in the current, possibly
            // filtered, list rather than a particular item.
            return position;
        }

        public Filter Filter { get; private set; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                // A view is inflated only when none is recycled; otherwise the old row's controls
                // are reused, which is why every field below is reset on each bind.
                convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.list_chequeo, null);
            }

            var nombreTV = convertView.FindViewById<TextView>(Resource.Id.textView);
            var cbox = convertView.FindViewById<CheckBox>(Resource.Id.checkBox);
            var mas = convertView.FindViewById<ImageButton>(Resource.Id.masButton);
            var menos = convertView.FindViewById<ImageButton>(Resource.Id.menosButton);
            var cantidad = convertView.FindViewById<TextView>(Resource.Id.tvCantidad);
            var comentario = convertView.FindViewById<ImageButton>(Resource.Id.comentario_button);
            cbox.Enabled = true;
            // One wrapper, shared by all four controls, carries the position; the Tags are
            // rewritten on every bind, so a recycled view points at its new row.
            var pos = new MyWrapper<int>(position);
            cbox.Tag = pos;
            mas.Tag = pos;
            menos.Tag = pos;

            cbox.Checked = items[position].Check;
            comentario.Tag = pos;
            nombreTV.Text = items[position].Name;

            // Rows with TipoId 3 show only the name and the checkbox; both branches set visibility
            // because a recycled view may still hold the other state.
            if (items[position].TipoId == 3)
            {
                mas.Visibility = ViewStates.Gone;
                menos.Visibility = ViewStates.Gone;
                cantidad.Visibility = ViewStates.Gone;
                comentario.Visibility = ViewStates.Gone;
            }
            else
            {
                mas.Visibility = ViewStates.Visible;
                menos.Visibility = ViewStates.Visible;
                cantidad.Visibility = ViewStates.Visible;
                comentario.Visibility = ViewStates.Visible;
            }
            cantidad.Text = items[position].Cantidad.ToString();
            // Handlers are added only on a view's first bind, because adding them again would fire
            // them twice per click; the lambdas capture this view's own cantidad and cbox, and the
            // changing position is read from the Tag.
            if(!(mas.HasOnClickListeners))
                mas.Click += (sender, e) => OnMasClick(sender, e, cantidad, cbox);
            if(!(menos.HasOnClickListeners))
                menos.Click += (sender, e) => OnMenosClick(sender, e, cantidad, cbox);
            if(!(cbox.HasOnClickListeners))
                cbox.Click += (sender, e) => OnClickCheck(sender, e, cantidad);
            if(!(comentario.HasOnClickListeners))
                comentario.Click += (sender, e) => OnComentarioClick(sender, e, cantidad, cbox);
            return convertView;
        }

        /// <summary>
        /// Sets Check from the checkbox and makes Cantidad agree: ticking a row at 0 makes it 1
        /// while a row at 3 stays 3, and unticking always sets 0; the row is then saved through
        /// Store.
        /// </summary>
        void OnClickCheck(object sender, EventArgs e, TextView cantidad)
        {
            var checkBox = sender as CheckBox;
            if (checkBox != null)
            {
                int pos = (checkBox.Tag as MyWrapper<int>).Value;
                var checkItem = items[pos];
                checkItem.Check = checkBox.Checked;
                if (checkBox.Checked)
                {
                    if (checkItem.Cantidad == 0)
                        checkItem.Cantidad = 1;
                    cantidad.Text = checkItem.Cantidad.ToString();
                }
                else
                {
                    checkItem.Cantidad = 0;
                    cantidad.Text = checkItem.Cantidad.ToString();
                }
                Store(checkItem);

            }
        }

        /// <summary>
        /// Writes the row's tick, quantity and comment into the stored record of the VIN with the
        /// same Name and ID (under that record's own key), or inserts the row when none is stored.
        /// </summary>
        void Store(CheckListmodel item)
        {
            // Reads every stored row for the current VIN and matches in memory on both Name and
            // ID; if several match, the first one wins.
            var stored = database.GetChecklistByVin(AyudaClass.VIN).FirstOrDefault(x => x.Name == item.Name && x.ID == item.ID);
            if (stored == null)
            {
                database.SaveChecklist(item);
                return;
            }
            stored.Check = item.Check;
            stored.Cantidad = item.Cantidad;
            stored.Description = item.Description;
            database.UpdateChecklist(stored);
        }
        /// <summary>
        /// Adds one to Cantidad and ticks the row if it was not ticked, so an unticked row at 0
        /// becomes ticked at 1; unlike Store, the update writes only Cantidad and Check, leaving
        /// the stored Description as it was.
        /// </summary>
        void OnMasClick(object sender, EventArgs e, TextView cantidad, CheckBox checkBox)
        {
            int pos = ((sender as ImageButton).Tag as MyWrapper<int>).Value;
            var selectedItem = items[pos];
            selectedItem.Cantidad += 1;
            cantidad.Text = selectedItem.Cantidad.ToString();
            if (!selectedItem.Check)
            {
                checkBox.Checked = selectedItem.Check = true;
            }
            var tempItem = database.GetChecklistByVin(AyudaClass.VIN).Where(x => x.Name == selectedItem.Name && x.ID == selectedItem.ID).FirstOrDefault();
            if (tempItem != null)
            {
                tempItem.Cantidad = selectedItem.Cantidad;
                tempItem.Check = selectedItem.Check;
                database.UpdateChecklist(tempItem);
            }
            else
                database.SaveChecklist(selectedItem);
        }
        /// <summary>
        /// Lowers Cantidad only when it is above 0; going from 1 to 0 also unticks the row, and a
        /// press at 0 changes nothing and writes nothing.
        /// </summary>
        void OnMenosClick(object sender, EventArgs e, TextView cantidad, CheckBox checkBox)
        {
            int pos = ((sender as ImageButton).Tag as MyWrapper<int>).Value;
            var selectedItem = items[pos];
            if (selectedItem.Cantidad > 0)
            {
                selectedItem.Cantidad -= 1;
                cantidad.Text = selectedItem.Cantidad.ToString();
                if (selectedItem.Cantidad == 0 && selectedItem.Check)
                {
                    checkBox.Checked = selectedItem.Check = false;
                }
                var tempItem = database.GetChecklistByVin(AyudaClass.VIN).Where(x => x.Name == selectedItem.Name && x.ID == selectedItem.ID).FirstOrDefault();
                if (tempItem != null)
                {
                    tempItem.Cantidad = selectedItem.Cantidad;
                    tempItem.Check = selectedItem.Check;
                    database.UpdateChecklist(tempItem);
                }
                else
                    database.SaveChecklist(selectedItem);
            }
        }

        /// <summary>
        /// Opening the comment dialog counts as using the row: Cantidad 0 becomes 1, the row is
        /// ticked and saved before the dialog shows, so cancelling keeps those changes.
        /// </summary>
        void OnComentarioClick(object sender, EventArgs e, TextView cantidad, CheckBox checkBox)
        {
            int pos = ((sender as ImageButton).Tag as MyWrapper<int>).Value;
            var selectedItem = items[pos];
            if (selectedItem.Cantidad == 0)
            {
                selectedItem.Cantidad += 1;
            }
            cantidad.Text = selectedItem.Cantidad.ToString();
            if (!selectedItem.Check)
            {
                checkBox.Checked = selectedItem.Check = true;
            }
            Store(selectedItem);

            var view = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.alert_comentario, null);
            // Wrapping the context applies the AlertDialogCustom style to the dialog.
            var builder = new Android.Support.V7.App.AlertDialog.Builder(new ContextThemeWrapper(context, Resource.Style.AlertDialogCustom));
            var comentariotext = view.FindViewById<TextView>(Resource.Id.comentarioBox);
            var addBtn = view.FindViewById<Button>(Resource.Id.addComentBtn);
            var cancelBtn = view.FindViewById<Button>(Resource.Id.cancelComentBtn);
            // Prefills the box with the saved comment so that editing starts from it.
            if (!String.IsNullOrEmpty(selectedItem.Description))
                comentariotext.Text = selectedItem.Description;
            builder.Create();
            builder.SetView(view);
            var alert = builder.Show();
            // Each dialog inflates fresh buttons, so these handlers are attached only once; Add
            // saves the typed text as Description through Store, then closes the dialog and shows
            // a toast.
            addBtn.Click += (a, c) =>
                                {
                                    Console.WriteLine(comentariotext.Text);
                                    selectedItem.Description = comentariotext.Text;
                                    Store(selectedItem);
                                    alert.Dismiss();
                                    Toast.MakeText(context, "Se ha agregado el comentario correctamente", ToastLength.Long).Show();
                                };
            cancelBtn.Click += (a, c) =>
                                {
                                    alert.Dismiss();
                                };
        }

        /// <summary>
        /// Android runs PerformFiltering on a worker thread and PublishResults on the UI thread;
        /// matches travel as Java objects because FilterResults.Values holds a Java object.
        /// </summary>
        private class CheckFilter : Filter
        {
            readonly CheckAdapter _adapter;

            public CheckFilter(CheckAdapter adapter)
            {
                _adapter = adapter;
            }
            protected override Filter.FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                try
                {
                    var returnObj = new Filter.FilterResults();
                    var filteredResults = new List<CheckListmodel>();

                    // A null originalCheck falls back to whatever items holds, so there is still a
                    // base list to match against.
                    if (_adapter.originalCheck == null)
                    {
                        _adapter.originalCheck = _adapter.items;
                    }
                    // A null constraint returns results with no Values, which PublishResults
                    // treats as no change.
                    if (constraint == null)
                        return returnObj;



                    if (_adapter.originalCheck != null && _adapter.originalCheck.Any())
                    {
                        // Both sides are lowercased so that case is ignored: RAD matches a row
                        // named Radio, and an empty constraint matches every row.
                        filteredResults.AddRange(_adapter.originalCheck.Where(item => item.Name.ToLower().Contains(constraint.ToString().ToLower())));


                    }

                    // Each match is converted with ToJavaObject and packed into a Java array,
                    // since Values must be a Java object.
                    returnObj.Values = Java.Lang.Object.FromArray(filteredResults.Select(r => r.ToJavaObject()).ToArray());
                    returnObj.Count = filteredResults.Count;

                    constraint.Dispose();

                    return returnObj;
                }
                catch (Exception ex)
                {
                    // Errors are reported to App Center Crashes, and null is returned.
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                    return null;
                }

            }

            protected override void PublishResults(Java.Lang.ICharSequence constraint, Filter.FilterResults results)
            {
                try
                {
                    var values = results.Values;
                    // Null Values, as from a null constraint, leave the current list as it was.
                    if (values != null)
                    {
                        // The holders carry the very objects of originalCheck, so handlers after
                        // filtering change the items the full list shows.
                        _adapter.items = values.ToArray<Java.Lang.Object>()
                            .Select(r => r.ToNetObject<CheckListmodel>()).ToList();


                        // Redraws the list; positions re-tagged on the next bind then index the
                        // filtered list.
                        _adapter.NotifyDataSetChanged();
                        constraint.Dispose();
                        results.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                }
            }
        }



    }
    /// <summary>
    /// Lets a managed value be held in View.Tag, which accepts only a Java object; the adapter
    /// stores row positions this way.
    /// </summary>
    public class MyWrapper<T> : Java.Lang.Object
    {
        public MyWrapper(T managedValue)
        {
            Value = managedValue;
        }

        public T Value
        {
            get;
            set;
        }
    }


}
