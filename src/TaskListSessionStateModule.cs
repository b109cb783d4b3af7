namespace SeedGen;

/// <summary>
/// Carries the task list across a restart for a theme change: SaveState writes each row's full
/// path, status and progress to a file, and the next start brings them back once.
/// </summary>
public sealed class TaskListSessionStateModule
{
    private readonly DataGridView grid;

    public TaskListSessionStateModule(DataGridView grid)
    {
        this.grid = grid ?? throw new ArgumentNullException(nameof(grid));
    }

    private static string StatePath => Path.Combine(AppSettingsModule.DataFolder, "tasklist.txt");

    /// <summary>
    /// Writes one tab-separated line per row: full path (row.Tag), status text and progress
    /// (Cells[2].Tag, 0 when unset).
    /// </summary>
    public void SaveState()
    {
        var lines = grid.Rows.Cast<DataGridViewRow>()
            .Where(row => !row.IsNewRow && row.Tag is string)
            .Select(row => string.Join("\t",
                AppSettingsModule.Escape((string)row.Tag),
                AppSettingsModule.Escape(Convert.ToString(row.Cells[1].Value) ?? string.Empty),
                row.Cells[2].Tag is int progress ? progress : 0));
        Directory.CreateDirectory(AppSettingsModule.DataFolder);
        File.WriteAllLines(StatePath, lines);
    }

    /// <summary>
    /// Adds the saved rows the way Form1.AddTask builds a row, with the saved status and progress
    /// (the progress cell shows the percent, empty at 0 as for a new task), then deletes the file
    /// so the list comes back only for the start that follows SaveState. A missing or unreadable
    /// file restores nothing.
    /// </summary>
    public void RestoreSavedState()
    {
        string[] lines;
        try
        {
            lines = File.ReadAllLines(StatePath);
            File.Delete(StatePath);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            return;
        }

        foreach (var line in lines)
        {
            var fields = line.Split('\t');
            if (fields.Length < 3)
            {
                continue;
            }

            string path = AppSettingsModule.Unescape(fields[0]);
            int.TryParse(fields[2], out int progress);
            var name = Path.GetFileName(path);
            // A root path such as "C:\" has no file name, so the full path is shown.
            if (string.IsNullOrEmpty(name)) name = path;
            int idx = grid.Rows.Add(name, AppSettingsModule.Unescape(fields[1]), progress > 0 ? progress + "%" : string.Empty);
            var row = grid.Rows[idx];
            row.Tag = path;
            row.Cells[2].Tag = progress;
        }
    }
}
