namespace NavigationDrawer.DB
{
    public class Configuration
    {
        /// <summary>
        /// Base address the service calls are built on; it ends with a slash.
        /// </summary>
        public const string ApiBaseAddress = "https://api.example/Services/";
    }
}
