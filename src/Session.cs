/*
 * sqlite-net row holding a user's id, role, name and dealer code with an isActive flag; ID
 * auto-increments.
 */
using SQLite;

namespace NavigationDrawer
{
    public class Session
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public int UserId { get; set; }
        public int userRole { get; set; }
        public string userName { get; set; }
        public string DealerCode { get; set; }
        public bool isActive { get; set; }
    }
}
