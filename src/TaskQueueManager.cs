namespace SeedGen;

/// <summary>
/// Runs the task rows one after another through the generation service, showing each row's
/// status and progress and logging the run. A stop request lets the current row finish and
/// leaves the rest waiting.
/// </summary>
public sealed class TaskQueueManager
{
    private readonly ITorrentGenerationService service;
    private readonly IAppLogger logger;
    private bool stopRequested;

    public TaskQueueManager(ITorrentGenerationService service, IAppLogger logger)
    {
        this.service = service ?? throw new ArgumentNullException(nameof(service));
        this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    public bool IsRunning { get; private set; }

    /// <summary>True when a run is going and this is its first stop request.</summary>
    public bool RequestStopAfterCurrent()
    {
        if (!IsRunning || stopRequested)
        {
            return false;
        }

        stopRequested = true;
        logger.Log("已请求中止，当前任务完成后停止");
        return true;
    }

    /// <summary>
    /// Called on the UI thread: the awaits come back to it, and the Progress created here posts
    /// the service's reports to it, so the rows are only touched there.
    /// </summary>
    public async Task RunAsync(IReadOnlyList<ITaskRow> rows, TorrentGenerationOptions options, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(rows);
        ArgumentNullException.ThrowIfNull(options);

        IsRunning = true;
        stopRequested = false;
        int succeeded = 0, failed = 0;
        logger.Log($"开始生成，共 {rows.Count} 个任务");
        try
        {
            foreach (var row in rows)
            {
                if (stopRequested || cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                row.Status = "生成中";
                row.Progress = 0;
                try
                {
                    await service.GenerateAsync(row.SourcePath, options, new Progress<int>(p => row.Progress = p), cancellationToken);
                    row.Progress = 100;
                    row.Status = "完成";
                    succeeded++;
                    logger.Log($"完成: {row.SourcePath}");
                }
                catch (Exception ex)
                {
                    row.Status = "失败";
                    failed++;
                    logger.Log($"失败: {row.SourcePath}: {ex.Message}");
                }
            }

            var notStarted = rows.Count - succeeded - failed;
            logger.Log(notStarted > 0
                ? $"任务已中止: 成功 {succeeded} 个，失败 {failed} 个，未执行 {notStarted} 个"
                : $"全部任务结束: 成功 {succeeded} 个，失败 {failed} 个");
        }
        finally
        {
            IsRunning = false;
            stopRequested = false;
        }
    }
}
