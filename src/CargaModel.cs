/*
 * Adds Data to DataResult. Data holds a Result list whose entries pair a load id with a chassis
 * string and a position.
 */
using System.Collections.Generic;
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class CargaModel : DataResult
    {
        public DataCarga Data { get; set; }
    }

    public class DataCarga
    {
        public List<ResultCarga> Result { get; set; }
    }

    public class ResultCarga
    {
        public int idCarga { get; set; }
        public string chasis { get; set; }
        public int pos { get; set; }
    }
}
