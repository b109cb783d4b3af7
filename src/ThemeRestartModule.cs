namespace SeedGen;

/// <summary>
/// Handles a flip of the theme switch. The theme is applied only at start, so the new one needs a
/// restart; the restart is offered only when no work would be lost. Otherwise the switch keeps its
/// new position, is saved on close, and the theme follows at the next start.
/// </summary>
public sealed class ThemeRestartModule
{
    private const string Caption = "切换主题";
    private readonly AppSettingsModule settings;
    private readonly AppBusyStateModule busyState;
    private readonly TaskListSessionStateModule taskListState;

    public ThemeRestartModule(AppSettingsModule settings, AppBusyStateModule busyState, TaskListSessionStateModule taskListState)
    {
        this.settings = settings ?? throw new ArgumentNullException(nameof(settings));
        this.busyState = busyState ?? throw new ArgumentNullException(nameof(busyState));
        this.taskListState = taskListState ?? throw new ArgumentNullException(nameof(taskListState));
    }

    /// <summary>
    /// Says what is busy, or asks whether to restart now. On yes, the settings (with the new
    /// switch position) and the task list are saved before the restart, because the new process
    /// reads both at start.
    /// </summary>
    public void HandleThemeChanged()
    {
        string? busy = busyState.GetBusyDescription();
        if (busy is not null)
        {
            MessageBox.Show($"{busy}，现在不能重启。\n新主题将在下次启动时生效。", Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (MessageBox.Show("切换主题需要重启程序。是否立即重启？\n选择“否”则在下次启动时生效。", Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }

        settings.Save();
        taskListState.SaveState();
        Application.Restart();
    }
}
