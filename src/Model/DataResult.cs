/*
 * Holds a call result as a success flag, a string-keyed data map and an optional error with a code
 * and message.
 */
using System.Collections.Generic;

namespace NavigationDrawer.Model
{
    public class DataResult
    {
        public bool Success { get; set; }
        public Dictionary<string, object> Data { get; set; }
        public Error HasError;

        public void InitializeError(Error _error)
        {
            HasError = _error;
        }

        /// <summary>
        /// A new result starts unsuccessful, with an empty map and no error until InitializeError
        /// sets one.
        /// </summary>
        public DataResult()
        {
            this.Success = false;
            this.Data = new Dictionary<string, object>();
        }
    }

    public class Error
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }
}
