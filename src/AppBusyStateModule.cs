namespace SeedGen;

// Skeleton: issue "Window, theme and settings" gives this its work.
public sealed class AppBusyStateModule
{
    public AppBusyStateModule(TaskQueueManager taskQueueManager, TorrentSwitchTabModule torrentSwitchTabModule, TorrentEditorTabModule torrentEditorTabModule)
    {
    }
}
