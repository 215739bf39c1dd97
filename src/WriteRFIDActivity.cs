/*
 * A plain class, not an Android activity. The constructor creates a Services instance and reads
 * the current VIN from Configuration once, so later changes to that VIN are not seen.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Graphics;
using Android.Opengl;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using NavigationDrawer.DB;
using NavigationDrawer.Fragments;
using Plugin.Connectivity;
using RestSharp.Serialization.Xml;
using System;
using System.Dynamic;
using System.Linq;
using System.Security.Cryptography;

namespace NavigationDrawer
{
    public class WriteRFIDActivity
    {
        private Services service;
        public Scan_Fragment fragment;
        public ObjectModel consecutivo;
        public string vin;
        public WriteRFIDActivity()
        {
            service = new Services();
            vin = new NavigationDrawer.Configuration().GetCurrentVin();
        }
        /// <summary>
        /// Appends each character's code as lowercase hex with no padding. For example, "A1" gives
        /// 41 and 31, so the result is "4131". A code below 16, such as a tab, gives a single digit
        /// ("9"), so the output is not fixed-width.
        /// </summary>
        static String AsciiToHex(String asciiValue)
        {
            char[] charValues = asciiValue.ToCharArray();
            Java.Lang.StringBuffer hex = new Java.Lang.StringBuffer();
            for (var i = 0; i < charValues.Length; i++)
            {
                hex.Append(Java.Lang.Integer.ToHexString(charValues[i]));
            }

            return hex.ToString();
        }
    }
}
