namespace SeedGen;

// Skeleton: its issue gives this its work.
public sealed class TaskbarProgressModule : IDisposable
{
    public TaskbarProgressModule(Form form, DataGridView grid, Func<bool> isRunning)
    {
    }

    public void Initialize()
    {
    }

    public void Dispose()
    {
    }
}
