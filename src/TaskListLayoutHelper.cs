using System.Reflection;

namespace SeedGen;

/// <summary>
/// Helpers for the task list and the output boxes: which dropped paths become tasks, column
/// widths, double buffering and folder drops.
/// </summary>
public static class TaskListLayoutHelper
{
    /// <summary>A task is an existing file or folder.</summary>
    public static bool ShouldAcceptTaskPath(string? path) =>
        !string.IsNullOrWhiteSpace(path) && (File.Exists(path) || Directory.Exists(path));

    /// <summary>The name column takes the width that the status and progress columns leave.</summary>
    public static void UpdateTaskColumnsWidth(DataGridView grid)
    {
        int available = grid.ClientSize.Width - grid.Columns[1].Width - grid.Columns[2].Width;
        if (grid.Controls.OfType<VScrollBar>().Any(s => s.Visible))
        {
            available -= SystemInformation.VerticalScrollBarWidth;
        }

        grid.Columns[0].Width = Math.Max(grid.Columns[0].MinimumWidth, available - 2);
    }

    /// <summary>Turns on the grid's protected DoubleBuffered property to stop flicker.</summary>
    public static void EnableDoubleBuffering(DataGridView grid)
    {
        typeof(DataGridView)
            .GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)?
            .SetValue(grid, true);
    }

    /// <summary>A folder dropped on the control is handed to onDirectory; files are refused.</summary>
    public static void EnableDirectoryDragDrop(Control control, Action<string> onDirectory)
    {
        control.AllowDrop = true;
        control.DragEnter += (_, e) =>
        {
            e.Effect = GetDroppedDirectory(e) != null ? DragDropEffects.Copy : DragDropEffects.None;
        };
        control.DragDrop += (_, e) =>
        {
            var directory = GetDroppedDirectory(e);
            if (directory != null)
            {
                onDirectory(directory);
            }
        };
    }

    private static string? GetDroppedDirectory(DragEventArgs e) =>
        (e.Data?.GetData(DataFormats.FileDrop) as string[])?.FirstOrDefault(Directory.Exists);
}
