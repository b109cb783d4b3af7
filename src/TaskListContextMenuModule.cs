namespace SeedGen;

// Skeleton: its issue gives this its work.
public sealed class TaskListContextMenuModule : IDisposable
{
    public TaskListContextMenuModule(DataGridView grid, Action removeSelected, Action clearAll, string homepageUrl)
    {
    }

    public void Initialize()
    {
    }

    public void Dispose()
    {
    }
}
