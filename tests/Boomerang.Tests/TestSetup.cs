using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Boomerang.Common;
using Xunit;

// The program keeps shared state (catalogue caches, the page registry, the settings file), so the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Boomerang.Tests
{
    internal static class TestSetup
    {
        /// <summary>
        /// The program reads its schematics from the entry assembly, which here is the test host,
        /// and keeps its settings under the user's application-data folder, which here is a
        /// folder of the test run's own. Typed numbers are read in the invariant culture.
        /// </summary>
        [ModuleInitializer]
        internal static void Initialise()
        {
            Assembly.SetEntryAssembly(typeof(DeviceRepository).Assembly);
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            var config = Path.Combine(Path.GetTempPath(), "boomerang-tests-" + Environment.ProcessId);
            Directory.CreateDirectory(Path.Combine(config, "Boomerang"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        }
    }
}
