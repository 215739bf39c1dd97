/*
 * Plain class with no sqlite-net attributes, holding two ids, a nombre and a codigo.
 */
namespace NavigationDrawer
{
    public class Severidad
    {
        public int severidadId { get; set; }

        public string nombre { get; set; }

        public int sevId { get; set; }

        public int codigo { get; set; }
    }
}
