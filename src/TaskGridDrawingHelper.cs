namespace SeedGen;

// Skeleton: issue "Generate torrents" gives this its work.
public sealed class TaskGridDrawingHelper : IDisposable
{
    public TaskGridDrawingHelper(DataGridView grid)
    {
    }

    public bool IsDarkTheme { get; set; }

    public int AnimationFrame { get; set; }

    public void HandleCellPainting(DataGridViewCellPaintingEventArgs e)
    {
    }

    public void InvalidateVisibleProgressCells()
    {
    }

    public void Dispose()
    {
    }
}
