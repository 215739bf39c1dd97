/*
 * Feeds a list view with mounting inspection points, one row per point showing its description,
 * number and a status word in a matching colour. The adapter keeps its own copy of the points. The
 * constructor fills that copy and Update refills it. Update raises no change notification itself,
 * so the caller still has to refresh the view afterwards.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using NavigationDrawer.ReceivingModels;

namespace NavigationDrawer.Adapter
{
    public class AdapterCheckListMontaje: BaseAdapter<ResultMountingInspectionPoints>
    {
        private Context context;
        private List<ResultMountingInspectionPoints> puntosInspeccion;

        public AdapterCheckListMontaje(Context context, List< ResultMountingInspectionPoints> puntosInspeccion)
        {
            this.context = context;
            // Copies the entries into a new list instead of keeping the caller's reference, so
            // later edits to the passed list do not reach the rows.
            this.puntosInspeccion = new List<ResultMountingInspectionPoints>();
            this.puntosInspeccion.AddRange(puntosInspeccion);
        }

        /// <summary>
        /// Replaces every entry in place. Clear then AddRange keeps the same list object, so the
        /// indexer and Count see the new entries at once.
        /// </summary>
        public void Update(List<ResultMountingInspectionPoints> list)
        {
            this.puntosInspeccion.Clear();
            this.puntosInspeccion.AddRange(list);
        }

        public override ResultMountingInspectionPoints this[int position]
        {
            get { return puntosInspeccion[position]; }
        }

        public override int Count => puntosInspeccion.Count;

        public override long GetItemId(int position)
        {
            // The point's own id is the row id, so the id stays with the point rather than its
            // position.
            return puntosInspeccion[position].MountingInspectionPointsId;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.list_view_checklist_montaje, parent, false);
            }

            TextView descripcion = convertView.FindViewById<TextView>(Resource.Id.descripcionCheckMontaje);
            TextView numero = convertView.FindViewById<TextView>(Resource.Id.txtNumeroCheck);
            TextView status = convertView.FindViewById<TextView>(Resource.Id.txtStatusCheck);

            descripcion.Text = puntosInspeccion[position].Description;
            // Appending an empty string turns the number into its text form.
            numero.Text = puntosInspeccion[position].Number + "";

            // Status 1 shows the bien string in colorGuardar and 2 shows necesitaAjuste in
            // colorNo. Any other value, for example 0, falls to sinVerificar in colorSec.
            switch (puntosInspeccion[position].Status)
            {
                case 1:
                    status.Text = context.Resources.GetString(Resource.String.bien);
                    status.SetTextColor(new Android.Graphics.Color(context.GetColor(Resource.Color.colorGuardar)));
                    break;
                case 2:
                    status.Text = context.Resources.GetString(Resource.String.necesitaAjuste);
                    status.SetTextColor(new Android.Graphics.Color(context.GetColor(Resource.Color.colorNo)));
                    break;
                default:
                    status.Text = context.Resources.GetString(Resource.String.sinVerificar);
                    status.SetTextColor(new Android.Graphics.Color(context.GetColor(Resource.Color.colorSec)));
                    break;
            }

            return convertView;
        }
    }
}
