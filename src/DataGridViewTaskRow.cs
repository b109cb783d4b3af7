namespace SeedGen;

/// <summary>One task of the queue: the path it is made from, and the status and progress it shows.</summary>
public interface ITaskRow
{
    string SourcePath { get; }

    string Status { get; set; }

    /// <summary>Percent done, 0 to 100.</summary>
    int Progress { get; set; }
}

/// <summary>
/// A task-list row seen as a task: the full path sits in the row's Tag, the status in cell 1 and
/// the percent in cell 2's Tag (which the progress bar is drawn from) as well as in its text.
/// </summary>
public sealed class DataGridViewTaskRow : ITaskRow
{
    private readonly DataGridView grid;
    private readonly DataGridViewRow row;

    public DataGridViewTaskRow(DataGridView grid, DataGridViewRow row)
    {
        this.grid = grid ?? throw new ArgumentNullException(nameof(grid));
        this.row = row ?? throw new ArgumentNullException(nameof(row));
    }

    public string SourcePath => row.Tag as string ?? string.Empty;

    public string Status
    {
        get => Convert.ToString(row.Cells[1].Value) ?? string.Empty;
        set
        {
            row.Cells[1].Value = value;
            Repaint(row.Cells[1]);
        }
    }

    public int Progress
    {
        get => row.Cells[2].Tag is int percent ? percent : 0;
        set
        {
            row.Cells[2].Tag = value;
            row.Cells[2].Value = $"{value}%";
            Repaint(row.Cells[2]);
        }
    }

    /// <summary>A row removed from the list during a run still takes its updates, but has nothing to repaint.</summary>
    private void Repaint(DataGridViewCell cell)
    {
        if (row.DataGridView == grid)
        {
            grid.InvalidateCell(cell);
        }
    }
}
