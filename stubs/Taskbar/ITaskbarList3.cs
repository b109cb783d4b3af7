// The Windows shell's taskbar button interface (ITaskbarList3 from shobjidl.h, declared up to the
// progress calls, in vtable order) and its COM class, plus a stand-in for where there is no
// Windows shell: StderrTaskbarList writes each call to standard error instead.
using System.Runtime.InteropServices;

namespace Taskbar;

/// <summary>TBPFLAG: the state of the progress shown on a taskbar button.</summary>
[Flags]
public enum TaskbarProgressState
{
    NoProgress = 0,
    Normal = 0x2,
}

[ComImport]
[Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITaskbarList3
{
    // ITaskbarList
    void HrInit();

    void AddTab(IntPtr hwnd);

    void DeleteTab(IntPtr hwnd);

    void ActivateTab(IntPtr hwnd);

    void SetActiveAlt(IntPtr hwnd);

    // ITaskbarList2
    void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fullscreen);

    // ITaskbarList3
    void SetProgressValue(IntPtr hwnd, ulong completed, ulong total);

    void SetProgressState(IntPtr hwnd, TaskbarProgressState state);
}

/// <summary>The shell's TaskbarList object (CLSID_TaskbarList); only creatable on Windows.</summary>
[ComImport]
[Guid("56fdf344-fd6d-11d0-958a-006097c9a090")]
[ClassInterface(ClassInterfaceType.None)]
public class TaskbarList
{
}

/// <summary>Stand-in for the shell's TaskbarList off Windows: each call becomes a line on standard error.</summary>
public sealed class StderrTaskbarList : ITaskbarList3
{
    public void HrInit() => Write("HrInit()");

    public void AddTab(IntPtr hwnd) => Write($"AddTab(0x{hwnd.ToInt64():x})");

    public void DeleteTab(IntPtr hwnd) => Write($"DeleteTab(0x{hwnd.ToInt64():x})");

    public void ActivateTab(IntPtr hwnd) => Write($"ActivateTab(0x{hwnd.ToInt64():x})");

    public void SetActiveAlt(IntPtr hwnd) => Write($"SetActiveAlt(0x{hwnd.ToInt64():x})");

    public void MarkFullscreenWindow(IntPtr hwnd, bool fullscreen) => Write($"MarkFullscreenWindow(0x{hwnd.ToInt64():x}, {fullscreen})");

    public void SetProgressValue(IntPtr hwnd, ulong completed, ulong total) => Write($"SetProgressValue(0x{hwnd.ToInt64():x}, {completed}, {total})");

    public void SetProgressState(IntPtr hwnd, TaskbarProgressState state) => Write($"SetProgressState(0x{hwnd.ToInt64():x}, {state})");

    private static void Write(string call) => Console.Error.WriteLine("ITaskbarList3." + call);
}
