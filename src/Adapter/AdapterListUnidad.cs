/*
 * Feeds a list view with completed mounting order vehicles. It writes each vehicle's number, VIN,
 * model and colour description into a reused or newly inflated row. The adapter keeps the caller's
 * list by reference, so changes to that list show once the view is refreshed.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using NavigationDrawer.ReceivingModels;

namespace NavigationDrawer.Adapter
{
    public class AdapterListUnidad:BaseAdapter<ResultMountingCompletedOrderVehicle>
    {
        private Context context;
        private List<ResultMountingCompletedOrderVehicle> cargas;
        /// <summary>
        /// These four text views are fields, but each GetView call looks them up again, so they
        /// only hold the views of the last row bound.
        /// </summary>
        TextView txtVin, txtNumero, txtModelo, txtColor;

        public AdapterListUnidad(Context context, List<ResultMountingCompletedOrderVehicle> resultCargas)
        {
            this.context = context;
            cargas = resultCargas;
        }

        public override int Count
        {
            get { return cargas.Count; }
        }

        public override ResultMountingCompletedOrderVehicle this[int position]
        {
            get { return cargas[position]; }
        }

        public override long GetItemId(int position)
        {
            // Row ids are plain positions, so an id does not follow a vehicle if the list is
            // reordered.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.itemListaReception, parent, false);
            }
            // Lookups run on new and recycled rows alike, so a reused row is overwritten with this
            // position's vehicle.
            txtVin = convertView.FindViewById<TextView>(Resource.Id.textViewListaVin);
            txtNumero = convertView.FindViewById<TextView>(Resource.Id.number_textview);
            txtModelo = convertView.FindViewById<TextView>(Resource.Id.textViewListaDealer);
            txtColor = convertView.FindViewById<TextView>(Resource.Id.user_textview);
            txtNumero.Text = cargas[position].Number.ToString();
            txtVin.Text = cargas[position].VIN;
            txtModelo.Text = cargas[position].VehicleModel;
            txtColor.Text = cargas[position].ColourDescription;

            return convertView;
        }
    }   
}
