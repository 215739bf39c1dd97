/*
 * Points the process-wide HOME variable at a fresh, uniquely named temporary directory for each
 * test instance, and restores the old value on Dispose. Because HOME is shared by the whole
 * process, the assembly turns off parallel test runs.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NavigationDrawer.Tests
{
    /// <summary>
    /// Gives each test its own $HOME, where the app keeps its database and preferences.
    /// </summary>
    public abstract class AppHome : IDisposable
    {
        protected readonly string Home;
        readonly string previousHome = Environment.GetEnvironmentVariable("HOME");

        protected AppHome()
        {
            Home = Path.Combine(Path.GetTempPath(), "nd-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
        }

        public virtual void Dispose()
        {
            Environment.SetEnvironmentVariable("HOME", previousHome);
            // An IOException leaves the directory behind instead of failing the test.
            try { Directory.Delete(Home, true); } catch (IOException) { }
        }
    }
}
