/*
 * sqlite-net lookup row whose DamageCodeId primary key is assigned by the caller, not
 * auto-incremented.
 */
using SQLite;

namespace NavigationDrawer
{
    public class DamageCode
    {
        [PrimaryKey]
        public int DamageCodeId { get; set; }
        public string Code { get; set; }
        public int id { get; set; }
        public string Name { get; set; }
    }
}
