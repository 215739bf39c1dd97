/*
 * Exposes a list of completed mounting order vehicles by position and count, using positions as
 * row ids.
 */
using Android.Widget;
using System.Collections.Generic;

using Android.Content;
using NavigationDrawer.ReceivingModels;
using Android.Views;

namespace NavigationDrawer.Adapter
{
    public class VehicleAdapter : BaseAdapter<ResultMountingCompletedOrderVehicle>
    {
        Context context;
        List<ResultMountingCompletedOrderVehicle> vehicles;

        public VehicleAdapter(Context context, List<ResultMountingCompletedOrderVehicle> vehicles)
        {
            this.context = context;
            this.vehicles = vehicles;
        }

        /// <summary>
        /// The indexer and Count read the caller's list directly, so changes to that list show
        /// without copying.
        /// </summary>
        public override ResultMountingCompletedOrderVehicle this[int position] => vehicles[position];

        public override int Count => vehicles.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return convertView;
        }
    }
}
