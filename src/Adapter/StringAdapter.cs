/*
 * Shows each string of a list in a spinner text row, reusing rows the view passes back. Row ids
 * are positions, and the list is held by reference.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace NavigationDrawer.Adapter
{
    public class StringAdapter:BaseAdapter<string>
    {
        Context context;
        List<string> list;

        public StringAdapter(Context context, List<string> list)
        {
            this.context = context;
            this.list = list;
        }

        public override string this[int position] => list[position];

        public override int Count => list.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                // With a null root, the layout's own root layout parameters are not applied to the
                // inflated row.
                convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.spinner_text_item, null);
            }
            convertView.FindViewById<TextView>(Resource.Id.spinnerTextItem).Text = list[position];
            return convertView;
        }
    }
}
