/*
 * Shows a string list in a modal dialog and hands the tapped string to one of two callback fields,
 * chosen by the caller type passed to the constructor. The constructor inflates the layout, binds
 * the adapter and click handlers and builds the dialog. Show has to be called afterwards to
 * display it. Tapping an item closes the dialog first and then calls the callback whose owning
 * fragment type equals the stored type. The cancel button only closes the dialog, and touches
 * outside it do not dismiss it.
 */
using NavigationDrawer.Adapter;
using System;
using System.Collections.Generic;

using Android.Content;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace NavigationDrawer.PopUps
{
    public class ListPopUp
    {
        private Context _context;

        private List<string> _items;

        private ListView _listView;
        private Button _cancelBtn;
        private TextView _textView;

        private Dialog _dialog;

        private StringAdapter _adapter;

        /// <summary>
        /// Compared by exact type equality in the item handler, so a subclass of either fragment
        /// type matches neither branch and a tap only closes the dialog.
        /// </summary>
        private Type _type;

        /// <summary>
        /// Called with the tapped string when _type is exactly CaptureVInFragment.
        /// </summary>
        [Obsolete]
        public CaptureVInFragment.AddPopUpListDelegate AddPopUpListDelegate;

        /// <summary>
        /// Called with the tapped string when _type is exactly CaptureCargaFragment.
        /// </summary>
        [Obsolete]
        public CaptureCargaFragment.AddPopUpListDelegateMounting AddPopUpListDelegateMounting;

        [Obsolete]
        public ListPopUp(Context context, Type type, string titulo, List<string> items)
        {
            _context = context;
            _items = items;
            _type = type;

            var view = Android.Views.LayoutInflater.From(_context).Inflate(NavigationDrawer.Resource.Layout.pop_up_list, null);

            //builder
            var builder = new Android.App.AlertDialog.Builder(_context);
            builder.SetView(view);

            _textView = view.FindViewById<TextView>(NavigationDrawer.Resource.Id.txtTittleSuspect);
            _listView = view.FindViewById<ListView>(NavigationDrawer.Resource.Id.lstItems);
            _cancelBtn = view.FindViewById<Button>(NavigationDrawer.Resource.Id.cancelBtn);

            _textView.Text = titulo;

            // The adapter and the item handler share the same _items list, so e.Position indexes
            // the string that was shown.
            _adapter = new StringAdapter(_context, _items);
            _listView.Adapter = _adapter;
            _listView.ItemClick += ListaItems_ItemClick;

            _cancelBtn.Click += BtnCancel_Click;

            _dialog = builder.Create();
            _dialog.SetCanceledOnTouchOutside(false);
            // A transparent window background leaves only the inflated layout's own drawing
            // visible around the content.
            _dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
        }

        public void Show()
        {
            _dialog.Show();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        [Obsolete]
        private void ListaItems_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The dialog is closed before the callback runs, so the callback sees it already gone.
            Dismiss();

            if (typeof(CaptureVInFragment) == _type)
            {
                AddPopUpListDelegate(_items[e.Position]);
            }

            if (typeof(CaptureCargaFragment) == _type)
            {
                AddPopUpListDelegateMounting(_items[e.Position]);
            }
            
        }

        private void Dismiss()
        {
            // The IsShowing check lets both the item and cancel handlers call this whether or not
            // the dialog is still up.
            if (_dialog != null && _dialog.IsShowing)
            {
                _dialog.Dismiss();
            }
        }

    }
}
