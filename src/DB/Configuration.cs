namespace NavigationDrawer.DB
{
    public class Configuration
    {
        /// <summary>
        /// Base address the service calls are built on; it ends with a slash. The environment
        /// variable API_BASE_ADDRESS overrides it.
        /// </summary>
        public static readonly string ApiBaseAddress = System.Environment.GetEnvironmentVariable("API_BASE_ADDRESS") ?? "https://api.example/Services/";
    }
}
