/*
 * sqlite-net row types for checklist items; CheckListmodel and CheckListmodelEdition declare the
 * same columns, but as separate classes they map to separate tables.
 */
using System;
using Android.Runtime;
using Java.Interop;
using NavigationDrawer.CustomClasses;
using Newtonsoft.Json;
using SQLite;

namespace NavigationDrawer
{
    public class CheckListmodel
    {
        /// <summary>
        /// Filled in by auto-increment on insert; CheckAdapter finds stored rows by Name and ID
        /// instead of by this key.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public long CheckListmodelId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Boolean IsActive { get; set; }
        public Boolean InTrunk { get; set; }
        /// <summary>
        /// CheckAdapter's handlers keep Check and Cantidad in step, so ticked rows hold at least 1
        /// and unticked rows hold 0.
        /// </summary>
        public Boolean Check { get; set; }
        public int Cantidad { get; set; }
        public Boolean dealer { get; set; }
        public int estado { get; set; }
        public int TipoId { get; set; }
        public string Tipo { get; set; }
        /// <summary>
        /// Together with Name, this identifies an entry within a VIN when CheckAdapter looks up
        /// stored rows.
        /// </summary>
        public int ID { get; set; }
        public string VIN { get; set; }
        public Boolean IsInserted { get; set; }
        public Guid ReceptionId { get; set; }
    }

    public class CheckListmodelEdition
    {
        [PrimaryKey, AutoIncrement]
        public long CheckListmodelId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Boolean IsActive { get; set; }
        public Boolean InTrunk { get; set; }
        public Boolean Check { get; set; }
        public int Cantidad { get; set; }
        public Boolean dealer { get; set; }
        public int estado { get; set; }
        public int TipoId { get; set; }
        public string Tipo { get; set; }
        public int ID { get; set; }
        public string VIN { get; set; }
        public Boolean IsInserted { get; set; }
        public Guid ReceptionId { get; set; }
    }
}
