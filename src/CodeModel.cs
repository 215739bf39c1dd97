/*
 * Loads damage codes from the database into CodeModel number and name pairs, sorts them by number,
 * and offers them as objects or as display strings. fillList fills the list that GetList and
 * GetListString read, and before it runs both return empty results.
 */
namespace NavigationDrawer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using NavigationDrawer.DB;

    public class CodeModel
    {
        #region properties

        public string codeNumeber { get; set; }

        public string codeName { get; set; }

        #endregion

        #region methods

        /// <summary>
        /// Returns a new model and leaves the instance it is called on unchanged.
        /// </summary>
        public CodeModel CreateCode(string _codeNumber, string _codeName)
        {
            return new CodeModel()
            {
                codeName = _codeName,
                codeNumeber = _codeNumber,
            };
        }

        #endregion
    }

    public class DamageCodeList
    {
        #region attributes

        private List<CodeModel> codeList = new List<CodeModel>();

        ZalsanixItemDatabase db = new ZalsanixItemDatabase();

        #endregion

        #region methods

        public void fillList()
        {
            var damageCodes = db.GetDamages(); ;

            for (int i = 0; i < damageCodes.Count(); i++)
            {
                // Appends to the existing list without clearing it, so a second call duplicates
                // every damage code.
                codeList.Add(new CodeModel().CreateCode(damageCodes.ElementAt(i).Code, damageCodes.ElementAt(i).Name));
            }

            //Sortiere die codeList nach codeNumeber
            var sortedList = from entry in codeList  orderby entry.codeNumeber ascending select entry;
            // Numbers are compared as strings, not as integers, so "10" sorts before "9".
            codeList = sortedList.ToList();
        }

        public List<CodeModel> GetList()
        {
            // Returns the live list, so a caller's changes affect what GetListString later
            // produces.
            return codeList;
        }

        /**
           converts the code list in a List<String> list with saving the model codeNumber + " - " + codeName
        */
        public List<string> GetListString()
        {
            List<string> codeStringList = new List<string>();

            foreach (CodeModel code in codeList)
            {
                // A code with number "12" and name "Crack" gives "12 - Crack".
                codeStringList.Add(code.codeNumeber + " - " + code.codeName);
            }

            return codeStringList;
        }

        #endregion
    }
}
