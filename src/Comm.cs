/*
 * Two static input checks built on regular expressions.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Widget;
using Java.Security;
using System.Text.RegularExpressions;


namespace NavigationDrawer
{
    public class Comm
    {
        //Method to see if number only
        public static bool IsNumber(string strNumber)
        {
            // Accepts digits with at most one decimal digit: "12" and "12.5" pass, while "12.55",
            // "-1" and "" fail.
            return new Regex(@"^\d+(\.\d)?$") .IsMatch(strNumber);
        }
        public static bool isHex(string msg)
        {
            // Odd lengths fail except length 1, so "A" passes and "ABC" fails. "" fails the
            // pattern, because + needs at least one character.
            if ((msg.Length % 2 != 0) && msg.Length != 1)
                return false;

            if (Regex.IsMatch(msg, @"^[0-9A-Fa-f]+$"))
                return true;
            else
                return false;
        }
    }
}
