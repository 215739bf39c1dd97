/*
 * sqlite-net lookup row whose AreaCodeId primary key is assigned by the caller, not
 * auto-incremented.
 */
using SQLite;

namespace NavigationDrawer
{
    public class AreaCode
    {
        [PrimaryKey]
        public int AreaCodeId { get; set; }
        public string Code { get; set; }
        public int id { get; set; }
        public string Name { get; set; }
    }
}
