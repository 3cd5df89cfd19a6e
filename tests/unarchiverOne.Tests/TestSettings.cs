using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using unzip.Common;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace unarchiverOne.Tests
{
    /// <summary>
    /// Points the app's data folder at a fresh temporary one before any test runs, and empties the
    /// settings store that CommConfigHelper holds.
    /// </summary>
    static class TestSettings
    {
        [ModuleInitializer]
        internal static void UseTemporaryDataFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "unarchiverOne.Tests", Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
        }

        public static LocalSetting Store => (LocalSetting)typeof(CommConfigHelper)
            .GetProperty("localSettings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        public static void Clear()
        {
            Store.Values.Clear();
        }
    }
}
