/*
 * Shapes a list of inspection types, each with an id, name and active flag, under Data.Result.
 * This Data hides the DataResult map.
 */
using System.Collections.Generic;

namespace NavigationDrawer.Model
{
    public class TypeOfInspectionModel:DataResult
    {
        public DataTypeOfInspection Data { get; set; }
    }

    public class DataTypeOfInspection
    {
        public List<TypeOfInspection> Result { get; set; }
    }

    public class TypeOfInspection
    {

        public int TypeOfInspectionId { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }
}
