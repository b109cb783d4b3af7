using System.Diagnostics;

namespace SeedGen;

/// <summary>
/// The task list's right-click menu: remove the selected rows, clear the list, and open the
/// homepage in the default browser. A right click on a row that is not selected selects it
/// first, so the menu acts on the row under the mouse.
/// </summary>
public sealed class TaskListContextMenuModule : IDisposable
{
    private readonly DataGridView grid;
    private readonly Action removeSelected;
    private readonly Action clearAll;
    private readonly string homepageUrl;
    private ContextMenuStrip? menu;

    public TaskListContextMenuModule(DataGridView grid, Action removeSelected, Action clearAll, string homepageUrl)
    {
        this.grid = grid ?? throw new ArgumentNullException(nameof(grid));
        this.removeSelected = removeSelected ?? throw new ArgumentNullException(nameof(removeSelected));
        this.clearAll = clearAll ?? throw new ArgumentNullException(nameof(clearAll));
        this.homepageUrl = homepageUrl ?? throw new ArgumentNullException(nameof(homepageUrl));
    }

    public void Initialize()
    {
        menu = new ContextMenuStrip();
        menu.Items.Add("移除选中", null, (_, _) => removeSelected());
        menu.Items.Add("清空列表", null, (_, _) => clearAll());
        menu.Items.Add(new ToolStripSeparator());
        menu.Items.Add("访问主页", null, (_, _) => OpenHomepage());
        grid.ContextMenuStrip = menu;
        grid.CellMouseDown += Grid_CellMouseDown;
    }

    private void Grid_CellMouseDown(object? sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !grid.Rows[e.RowIndex].Selected)
        {
            grid.ClearSelection();
            grid.Rows[e.RowIndex].Selected = true;
        }
    }

    /// <summary>
    /// On Windows the shell opens the address. Elsewhere the desktop's URL opener, xdg-open, is
    /// run directly: Mono 6 finds it for Process.Start(url) but then fails with "Cannot find the
    /// specified file" without running it (mono/mono#19836).
    /// </summary>
    private void OpenHomepage()
    {
        var startInfo = Environment.OSVersion.Platform == PlatformID.Win32NT
            ? new ProcessStartInfo(homepageUrl) { UseShellExecute = true }
            : new ProcessStartInfo("xdg-open", $"\"{homepageUrl}\"") { UseShellExecute = false };
        Process.Start(startInfo)?.Dispose();
    }

    public void Dispose()
    {
        grid.CellMouseDown -= Grid_CellMouseDown;
        if (menu is not null && grid.ContextMenuStrip == menu)
        {
            grid.ContextMenuStrip = null;
        }

        menu?.Dispose();
        menu = null;
    }
}
