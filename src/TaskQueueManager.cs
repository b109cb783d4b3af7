namespace SeedGen;

// Skeleton: issue "Generate torrents" gives this its work.
public interface ITaskRow
{
}

public sealed class DataGridViewTaskRow : ITaskRow
{
    public DataGridViewTaskRow(DataGridView grid, DataGridViewRow row)
    {
    }
}

public sealed class TaskQueueManager
{
    public TaskQueueManager(ITorrentGenerationService service, IAppLogger logger)
    {
    }

    public bool IsRunning { get; private set; }

    public bool RequestStopAfterCurrent() => false;

    public Task RunAsync(IReadOnlyList<ITaskRow> rows, TorrentGenerationOptions options, CancellationToken cancellationToken) => Task.CompletedTask;
}
