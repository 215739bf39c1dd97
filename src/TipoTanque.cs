/*
 * sqlite-net lookup row whose TipoTanqueId key is assigned, not auto-incremented, with tipo and
 * descripcion text.
 */
using SQLite;

namespace NavigationDrawer
{
    public class TipoTanque
    {
        [PrimaryKey]
        public int TipoTanqueId { get; set; }

        public string tipo { get; set; }

        public string descripcion { get; set; }
    }
}
