using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace unarchiverOne.Tests
{
    /// <summary>
    /// Off Windows a WinRT activation (e.g. StorageFolder.GetFolderFromPathAsync, which
    /// FileUtility's exist checks make on ArchiveTask's extract path) fails with an exception the
    /// code catches, but first leaves a half-built WinRT.WinRTModule whose finalizer calls a
    /// Windows DLL and crashes the test host at a later GC. A module that is already there (built
    /// without its constructor, never finalized) lets such an activation fail cleanly.
    /// </summary>
    static class WinRTOffWindows
    {
        [ModuleInitializer]
        internal static void KeepFailedActivationsFromCrashingTheHost()
        {
            if (OperatingSystem.IsWindows())
            {
                return;
            }
            Type module = typeof(WinRT.IObjectReference).Assembly.GetType("WinRT.WinRTModule");
            object instance = RuntimeHelpers.GetUninitializedObject(module);
            GC.SuppressFinalize(instance);
            module.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, instance);
        }
    }
}
