/*
 * Loads area codes from the database into checklist button models and offers them as objects or as
 * display strings. The list starts empty and only fillList fills it, so getList and GetListString
 * return nothing until it has run. Each area becomes a ChecklistModel whose posX holds the area's
 * AreaCodeId, with posY 15, gray color and status 0, and the list is then ordered by posX.
 */
namespace NavigationDrawer
{
    using Android.Graphics;
    using NavigationDrawer.DB;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class CheckButton
    {
        #region attributes

        List<ChecklistModel> btnCheckList = new List<ChecklistModel>();

        ZalsanixItemDatabase db = new ZalsanixItemDatabase();

        #endregion

        #region methods

        /// <summary>
        /// Returns the live list itself, so changes a caller makes to it show up here too.
        /// </summary>
        public List<ChecklistModel> getList()
        {
            return btnCheckList;
        }

        /**
            converts the code list in a List<String> list with saving the model number + " - " + name
         */
        public List<string> GetListString()
        {
            List<string> btnCheckStringList = new List<string>();

            foreach (ChecklistModel btn in btnCheckList)
            {
                // An entry with number "A1" and name "Hall" gives "A1 - Hall".
                btnCheckStringList.Add(btn.number + " - " + btn.name);
            }

            return btnCheckStringList;
        }

        public void fillList()
        {
            // Each call appends to the existing list without clearing it, so calling twice adds
            // every area again.
            var cheklistAreaCodes = db.GetAreas(); ;

            for (int i = 0; i < cheklistAreaCodes.Count(); i++)
            {
                btnCheckList.Add(new ChecklistModel().addBtn(cheklistAreaCodes.ElementAt(i).Code, cheklistAreaCodes.ElementAt(i).AreaCodeId, 15, Android.Graphics.Color.Gray, 0, cheklistAreaCodes.ElementAt(i).Name));
            }

            //Sortiere die List<ChecklistModel> btnCheckList nach posX
            var sortedList = from entry in btnCheckList orderby entry.posX ascending select entry;
            // The sort orders by AreaCodeId, held in posX, so areas with ids 7 and 3 come out as 3
            // then 7; equal ids keep their database order.
            btnCheckList = sortedList.ToList();
        }

        #endregion
    }

    /**
       used as model to save informations to the checklist buttons
     */
    public class ChecklistModel
    {
        public string number { get; set; }
        public string name { get; set; }
        public int posX { get; set; }
        public int posY { get; set; }
        public Color color { get; set; }
        public int status { get; set; }

        /**
            creates a checkBtn
         */
        public ChecklistModel addBtn(string number, int X, int Y, Color color, int status, string name)
        {

            // Builds a new model from the arguments and leaves the instance it is called on
            // unchanged.
            return new ChecklistModel()
            {
                number = number,
                posX = X,
                posY = Y,
                color = color,
                status = status,
                name = name,
            };
        }
    }
}
