namespace SeedGen;

// Skeleton: its issue gives this its work.
public sealed class ThemeHintModule : IDisposable
{
    public ThemeHintModule(Form form, ToggleSwitch switchTheme, ReaLTaiizor.Controls.MetroLabel lblTheme)
    {
    }

    public void Initialize()
    {
    }

    public void Dispose()
    {
    }
}
