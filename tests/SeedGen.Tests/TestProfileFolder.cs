using System.Runtime.CompilerServices;

// Windows Forms under Mono crashes when two test classes build and paint their forms on two
// threads at once, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SeedGen.Tests
{
    /// <summary>
    /// Every Form1 saves its settings on close, so the whole test run gets its own application-data
    /// folder (under Mono it follows XDG_CONFIG_HOME) instead of the real profile.
    /// </summary>
    internal static class TestProfileFolder
    {
        [ModuleInitializer]
        internal static void Redirect()
        {
            string dir = Path.Combine(Path.GetTempPath(), "SeedGen.Tests." + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            // xunit runs the tests in their own AppDomain and unloads it at the end of the run.
            AppDomain.CurrentDomain.DomainUnload += (_, _) =>
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            };
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Stands in for the attribute that net48 lacks; the C# compiler only needs its name.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
