/*
 * sqlite-net row pairing an assigned CapaTanqueId key with an integer Capacidad.
 */
using SQLite;

namespace NavigationDrawer
{
    public class CapaTanque
    {
        [PrimaryKey]
        public int CapaTanqueId { get; set; }

        public int Capacidad { get; set; }
    }
}
