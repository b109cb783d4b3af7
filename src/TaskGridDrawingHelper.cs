namespace SeedGen;

/// <summary>
/// Draws the task list's progress column (cell 2) as a bar with its percent, from the percent
/// kept in the cell's Tag. A row being generated gets a light stripe that moves along the filled
/// part with <see cref="AnimationFrame"/>, so a long piece still shows the work going on.
/// </summary>
public sealed class TaskGridDrawingHelper : IDisposable
{
    private const int ProgressColumn = 2;
    private const int StripeWidth = 40;
    private static readonly Color Accent = Color.FromArgb(65, 177, 225);

    private readonly DataGridView grid;
    private readonly StringFormat centered = new() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

    public TaskGridDrawingHelper(DataGridView grid)
    {
        this.grid = grid ?? throw new ArgumentNullException(nameof(grid));
    }

    public bool IsDarkTheme { get; set; }

    /// <summary>Advanced by the form's animation timer; moves the stripe a few pixels per frame.</summary>
    public int AnimationFrame { get; set; }

    public void HandleCellPainting(DataGridViewCellPaintingEventArgs e)
    {
        if (e.RowIndex < 0 || e.ColumnIndex != ProgressColumn)
        {
            return;
        }

        var row = grid.Rows[e.RowIndex];
        int percent = row.Cells[ProgressColumn].Tag is int p ? p : 0;
        e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);

        var g = e.Graphics;
        var bar = Rectangle.Inflate(e.CellBounds, -6, -6);
        if (bar.Width <= 0 || bar.Height <= 0)
        {
            e.Handled = true;
            return;
        }

        using (var track = new SolidBrush(IsDarkTheme ? Color.FromArgb(58, 58, 58) : Color.FromArgb(222, 222, 222)))
        {
            g.FillRectangle(track, bar);
        }

        var filled = new Rectangle(bar.X, bar.Y, bar.Width * percent / 100, bar.Height);
        if (filled.Width > 0)
        {
            using var fill = new SolidBrush(Accent);
            g.FillRectangle(fill, filled);

            if (Convert.ToString(row.Cells[1].Value) == "生成中")
            {
                int x = filled.X - StripeWidth + AnimationFrame * 4 % (filled.Width + StripeWidth);
                var state = g.Save();
                g.SetClip(filled, System.Drawing.Drawing2D.CombineMode.Intersect);
                using var stripe = new SolidBrush(Color.FromArgb(90, Color.White));
                g.FillRectangle(stripe, x, filled.Y, StripeWidth, filled.Height);
                g.Restore(state);
            }
        }

        using (var text = new SolidBrush(IsDarkTheme ? Color.White : Color.FromArgb(30, 30, 30)))
        {
            g.DrawString($"{percent}%", e.CellStyle?.Font ?? grid.Font, text, bar, centered);
        }

        e.Handled = true;
    }

    /// <summary>Repaints the progress cells of the rows on screen, for the next animation frame.</summary>
    public void InvalidateVisibleProgressCells()
    {
        int first = grid.FirstDisplayedScrollingRowIndex;
        if (first < 0)
        {
            return;
        }

        int last = Math.Min(grid.RowCount, first + grid.DisplayedRowCount(true));
        for (int i = first; i < last; i++)
        {
            grid.InvalidateCell(ProgressColumn, i);
        }
    }

    public void Dispose() => centered.Dispose();
}
