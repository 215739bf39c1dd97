/*
 * sqlite-net row holding tank readings for one VIN: paired Der and Izq capacity, measure and
 * checked values, a comment, DEF fields and a ReceptionId.
 */
using System;
using SQLite;

namespace NavigationDrawer
{
    public class Tanque
    {
        /// <summary>
        /// Assigned by auto-increment on insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int TanqueId { get; set; }
        public string Vin { get; set; }

        public string Carga { get; set; }

        public string Tipo { get; set; }

        /// <summary>
        /// The capacities are integers, while MedidaDer and MedicaIzq are floats.
        /// </summary>
        public int CapDer { get; set; }

        public int CapIzq { get; set; }

        public float MedidaDer { get; set; }

        public float MedicaIzq { get; set; }

        public string Comentario { get; set; }

        public int tipoCarga { get; set; }

        public bool Def { get; set; }

        public string DefCapa { get; set; }

        public bool checkedDer { get; set; }

        public bool checkedIzq { get; set; }

        public bool Inserted { get; set; }

        public Guid ReceptionId { get; set; }
    }
}
