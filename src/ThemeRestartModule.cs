namespace SeedGen;

// Skeleton: issue "Window, theme and settings" gives this its work.
public sealed class ThemeRestartModule
{
    public ThemeRestartModule(AppSettingsModule settings, AppBusyStateModule busyState, TaskListSessionStateModule taskListState)
    {
    }

    public void HandleThemeChanged()
    {
    }
}
