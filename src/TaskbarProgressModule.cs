using System.Runtime.InteropServices;
using Taskbar;

namespace SeedGen;

/// <summary>
/// Shows the task list's overall progress on the window's taskbar button while a run goes, and
/// clears it once the run ends. The run is watched by polling, because the queue raises no events;
/// the shell is only called when what it shows changes.
/// </summary>
public sealed class TaskbarProgressModule : IDisposable
{
    private readonly Form form;
    private readonly DataGridView grid;
    private readonly Func<bool> isRunning;
    private readonly System.Windows.Forms.Timer timer = new() { Interval = 200 };
    private ITaskbarList3? taskbar;
    /// <summary>The percent on the button, or -1 when it shows none.</summary>
    private int shownPercent = -1;

    public TaskbarProgressModule(Form form, DataGridView grid, Func<bool> isRunning)
    {
        this.form = form ?? throw new ArgumentNullException(nameof(form));
        this.grid = grid ?? throw new ArgumentNullException(nameof(grid));
        this.isRunning = isRunning ?? throw new ArgumentNullException(nameof(isRunning));
    }

    /// <summary>
    /// The shell's taskbar object exists only on Windows; elsewhere the stand-in takes the same
    /// calls, so the module works the same way.
    /// </summary>
    public void Initialize()
    {
        taskbar = Environment.OSVersion.Platform == PlatformID.Win32NT
            ? (ITaskbarList3)new TaskbarList()
            : new StderrTaskbarList();
        taskbar.HrInit();
        timer.Tick += (_, _) => UpdateProgress();
        timer.Start();
    }

    private void UpdateProgress()
    {
        if (taskbar is null || !form.IsHandleCreated)
        {
            return;
        }

        if (!isRunning())
        {
            if (shownPercent >= 0)
            {
                taskbar.SetProgressState(form.Handle, TaskbarProgressState.NoProgress);
                shownPercent = -1;
            }

            return;
        }

        // Every row counts, so rows finished in an earlier run keep their full share.
        var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
        int percent = rows.Count == 0 ? 0 : rows.Sum(r => r.Cells[2].Tag is int p ? p : 0) / rows.Count;
        if (percent == shownPercent)
        {
            return;
        }

        if (shownPercent < 0)
        {
            taskbar.SetProgressState(form.Handle, TaskbarProgressState.Normal);
        }

        taskbar.SetProgressValue(form.Handle, (ulong)percent, 100);
        shownPercent = percent;
    }

    public void Dispose()
    {
        timer.Dispose();
        if (taskbar is null)
        {
            return;
        }

        if (shownPercent >= 0 && form.IsHandleCreated)
        {
            taskbar.SetProgressState(form.Handle, TaskbarProgressState.NoProgress);
        }

        if (Marshal.IsComObject(taskbar))
        {
            Marshal.ReleaseComObject(taskbar);
        }

        taskbar = null;
    }
}
