namespace SeedGen;

// Skeleton: issue "Window, theme and settings" gives this its work.
public sealed class TaskListSessionStateModule
{
    public TaskListSessionStateModule(DataGridView grid)
    {
    }

    public void SaveState()
    {
    }

    public void RestoreSavedState()
    {
    }
}
