/*
 * Adds Data to DataResult. Data holds a Result list of damage codes, each an idDano with a code
 * string and a name.
 */
using System.Collections.Generic;
using NavigationDrawer.Model;

namespace NavigationDrawer
{

    public class  DamageCodeModel : DataResult
    {
        public DataDamageCode Data { get; set; }
    }

    public class DataDamageCode
    {
        public List<ResultDamageCode> Result { get; set; }
    }

    public class ResultDamageCode
    {
        public int idDano { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
