/*
 * Data holds one Result: a reception id with its date as a DateTime, a dealer code and a VIN.
 */
using System;
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class ReceptionModel : DataResult
    {


        public DataReception Data { get; set; }

    }

    public class DataReception
    {

        public ResultReception Result { get; set; }

    }

    public class ResultReception
    {

        public int ReceptionId { get; set; }

        public System.DateTime Date { get; set; }

        public string DealerCode { get; set; }

        public string VIN { get; set; }
    }

}
