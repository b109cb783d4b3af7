// Stand-in: members of newer .NET that net48 lacks and the Polyfill package does not give,
// written as C# 14 extension members so the project's calls compile unchanged.
using System.Diagnostics;

public static class NewerDotNetMembers
{
    extension(Environment)
    {
        /// <summary>Milliseconds since the system started, as a 64-bit count.</summary>
        public static long TickCount64 => Stopwatch.GetTimestamp() * 1000 / Stopwatch.Frequency;
    }

    extension(FolderBrowserDialog dialog)
    {
        /// <summary>
        /// net48's dialog shows its Description inside the dialog and has no title to set, so the
        /// value is accepted and ignored.
        /// </summary>
        public bool UseDescriptionForTitle
        {
            get => false;
            set { }
        }
    }
}
