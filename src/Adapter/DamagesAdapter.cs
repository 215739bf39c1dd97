/*
 * Binds inspection codes to recycler rows. Each row's title joins the area, damage and severity
 * codes with area and damage descriptions read from the local database. A row holder wires its
 * edit and delete buttons once, when it is created, to callbacks that raise the adapter's
 * ItemClick or DeleteClick events. The event arguments carry the clicked button, the holder's
 * current adapter position and the title text, so handlers can find the code by position.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using NavigationDrawer.DB;

namespace NavigationDrawer.Adapter
{
    /// <summary>
    /// Lists inspection codes, each showing its area, damage and severity codes plus their
    /// descriptions. Edit clicks raise ItemClick and delete clicks raise DeleteClick.
    /// </summary>
    public class DamagesAdapter:RecyclerView.Adapter
    {
        public event EventHandler<RecyclerClickEventArgs> ItemClick;
        public event EventHandler<RecyclerClickEventArgs> DeleteClick;
        List<InspectionCode> codes;
        ZalsanixItemDatabase db;

        /// <summary>
        /// Both raisers are handed to every view holder. The null-conditional invoke means a click
        /// with no subscriber does nothing.
        /// </summary>
        protected void OnClick(RecyclerClickEventArgs args) => ItemClick?.Invoke(this, args);
        protected void OnDeleteClick(RecyclerClickEventArgs args) => DeleteClick?.Invoke(this, args);

        public DamagesAdapter(List<InspectionCode> codes)
        {
            // The caller's list is kept by reference, so after adding or removing codes the
            // adapter must be notified for ItemCount and the rows to follow.
            this.codes = codes;
        }

        public override int ItemCount => codes.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = codes[position];
            var DamagesHolder = holder as DamagesViewHolder;

            // Holders of any other type are left as they are.
            if (DamagesHolder == null) { return; }

            // A new database object is made on each bind and replaces the one kept in the field.
            db = new ZalsanixItemDatabase();

            string area = db.CheckAreaCode(item.AreaCode);
            string Damage = db.CheckDamageCode(item.DamageCode);

            // The codes are joined with no separator. For example, area A, damage 01 and severity
            // 3 with descriptions Door and Dent give "(A013 Door / Dent)".
            DamagesHolder._titulo.Text = "(" + item.AreaCode + item.DamageCode + item.SeverityCode + " " + area + " / " + Damage + ")";
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.itemListaDamages, parent, false);
            // Passing the two raisers lets the holder report clicks back through this adapter's
            // events.
            return new DamagesViewHolder(itemView, OnClick, OnDeleteClick);
        }
    }

    public class DamagesViewHolder:RecyclerView.ViewHolder
    {
        public TextView _titulo { get; }
        public ImageButton _deleteButton { get; set; }

        public ImageButton _editButton { get; set; }

        public DamagesViewHolder(View itemView, Action<RecyclerClickEventArgs> onClick, Action<RecyclerClickEventArgs> onDeleteClick) : base(itemView)
        {
            _titulo = itemView.FindViewById<TextView>(Resource.Id.user_textview);
            _editButton = itemView.FindViewById<ImageButton>(Resource.Id.editDamagesButton);
            _deleteButton = itemView.FindViewById<ImageButton>(Resource.Id.deleteDamagesButton);

            // AdapterPosition and the title are read when the click happens, not when the holder
            // is built, so a recycled holder reports the row it shows now.
            itemView.FindViewById<ImageButton>(Resource.Id.editDamagesButton).Click += (a, e) => onClick(new RecyclerClickEventArgs { View = _editButton, Position = AdapterPosition, Titulo = _titulo.Text });
            itemView.FindViewById<ImageButton>(Resource.Id.deleteDamagesButton).Click += (a, e) => onDeleteClick(new RecyclerClickEventArgs { View = _deleteButton, Position = AdapterPosition, Titulo = _titulo.Text }); 
        }
    }

    /// <summary>
    /// Carries the clicked button, the row position and the row's title text to ItemClick and
    /// DeleteClick handlers.
    /// </summary>
    public class RecyclerClickEventArgs : EventArgs
    {
        public View View { get; set; }
        public int Position { get; set; }
        public string Titulo { get; set; }
    }
}
