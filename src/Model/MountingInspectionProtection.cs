/*
 * Links a mounting inspection to a protection item by integer ids, with a checked flag.
 */
namespace NavigationDrawer.Model
{
    public class MountingInspectionProtection
    {
        public int MountingInspectionProtect { get; set; }
        public int MountingInspectionId { get; set; }
        public int MountingProtectionId { get; set; }
        public bool Checked { get; set; }
    }
}
