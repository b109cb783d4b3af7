namespace SeedGen;

// Skeleton: its issue gives this its work.
public sealed class TitleBarTitleFitModule : IDisposable
{
    public TitleBarTitleFitModule(Control titleBar, ReaLTaiizor.Controls.MetroLabel lblTitle, Control[] rightControls)
    {
    }

    public void Initialize()
    {
    }

    public void Dispose()
    {
    }
}
