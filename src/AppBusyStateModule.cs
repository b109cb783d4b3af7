namespace SeedGen;

/// <summary>
/// Answers whether closing or restarting now would lose work: a generation run, a 批量修改
/// conversion, or unsaved edits in 查看编辑.
/// </summary>
public sealed class AppBusyStateModule
{
    private readonly TaskQueueManager taskQueueManager;
    private readonly TorrentSwitchTabModule torrentSwitchTabModule;
    private readonly TorrentEditorTabModule torrentEditorTabModule;

    public AppBusyStateModule(TaskQueueManager taskQueueManager, TorrentSwitchTabModule torrentSwitchTabModule, TorrentEditorTabModule torrentEditorTabModule)
    {
        this.taskQueueManager = taskQueueManager ?? throw new ArgumentNullException(nameof(taskQueueManager));
        this.torrentSwitchTabModule = torrentSwitchTabModule ?? throw new ArgumentNullException(nameof(torrentSwitchTabModule));
        this.torrentEditorTabModule = torrentEditorTabModule ?? throw new ArgumentNullException(nameof(torrentEditorTabModule));
    }

    /// <summary>
    /// What would be lost, for a message to the user (for example "正在生成种子、批量修改正在转换"),
    /// or null when nothing is busy.
    /// </summary>
    public string? GetBusyDescription()
    {
        var busy = new List<string>();
        if (taskQueueManager.IsRunning) busy.Add("正在生成种子");
        if (torrentSwitchTabModule.IsConverting) busy.Add("批量修改正在转换");
        if (torrentEditorTabModule.HasUnsavedChanges) busy.Add("查看编辑中有未保存的修改");
        return busy.Count == 0 ? null : string.Join("、", busy);
    }
}
