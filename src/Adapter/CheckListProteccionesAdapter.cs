using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using NavigationDrawer.DB;
using NavigationDrawer.ReceivingModels;
using static Android.Widget.CompoundButton;

namespace NavigationDrawer.Adapter
{
    /// <summary>
    /// A checklist of protections in which each check change is saved to the local database at
    /// once.
    /// </summary>
    public class CheckListProteccionesAdapter : BaseAdapter
    {
        Activity context;
        global::Android.Views.View view;
        TextView descripcionProteccion;
        CheckBox checkBox;
        ZalsanixItemDatabase database;

        List <ResultMountingProtection> ListaMontaje;

        public CheckListProteccionesAdapter(Activity context, List <ResultMountingProtection> montaje)
        {
            this.context = context;
            this.ListaMontaje = montaje;
            this.database = new ZalsanixItemDatabase();
        }
        public override int Count
        {
            get { return ListaMontaje.Count; }
        }

        /// <summary>
        /// The protection id is returned as the item, through the implicit conversion to a Java
        /// object.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return ListaMontaje[position].MountingProtectionId;
        }

        public override long GetItemId(int position)
        {
            return ListaMontaje[position].MountingProtectionId;
        }

        public override Android.Views.View GetView(int position, global::Android.Views.View convertView, ViewGroup parent)
        {
            view = convertView; //Si existe algo en el view se recupera

            if (view == null)//Si fuera la primera vez y no existe se realiza el proceso desde el principio
            {
                view = LayoutInflater.From(context).Inflate(Resource.Layout.itemListaMonProteccion, parent, false);
                checkBox = view.FindViewById<CheckBox>(Resource.Id.checkProteccion);

                // CheckedChange does not register an OnClickListener, so this check is always true
                // and the handler is attached once per new view.
                if(!checkBox.HasOnClickListeners)
                    checkBox.CheckedChange += OnClickCheck;

            }

            // A new or recycled view gets this position's text, tag and tick.
            descripcionProteccion = view.FindViewById<TextView>(Resource.Id.descripcionPlanView);
            checkBox = view.FindViewById<CheckBox>(Resource.Id.checkProteccion);

            // The int position is wrapped so it can be stored in the Java Tag; OnClickCheck
            // reads it back to find the list entry. The tag is set before the tick, so the
            // tick's CheckedChange saves to this position's protection.
            checkBox.Tag = new MyWrapper<int>(position);
            descripcionProteccion.Text = ListaMontaje[position].Description;
            checkBox.Checked = ListaMontaje[position].Checked;

            return view;
        }

        /// <summary>
        /// Saves the new checked state of the tagged protection to the database.
        /// </summary>
        void OnClickCheck(object sender, CheckedChangeEventArgs e) {
            CheckBox cb = sender as CheckBox;
            int pos = ((MyWrapper<int>)cb.Tag).Value;
            var montajeProteccion = ListaMontaje[pos];
            montajeProteccion.Checked = cb.Checked;
            database.UpdateMountingProtection(montajeProteccion);
            Console.WriteLine(database.GetMountingProtection());

        }

    }
}
