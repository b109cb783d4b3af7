namespace SeedGen;

// Skeleton: its issue gives this its work.
public sealed class TrayMinimizeModule : IDisposable
{
    public TrayMinimizeModule(Form form, ToggleSwitch switchTray)
    {
    }

    public void Initialize()
    {
    }

    public void Dispose()
    {
    }
}
