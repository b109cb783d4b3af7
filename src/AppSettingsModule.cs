using ReaLTaiizor.Controls;

namespace SeedGen;

// Skeleton: issue "Window, theme and settings" gives this its work.
public sealed class AppSettingsModule
{
    public AppSettingsModule(MetroTextBox txtTrackers, MetroTextBox txtWebSeeds, MetroTextBox txtComment, MetroTextBox txtOutputPath, ToggleSwitch switchPrivate, ToggleSwitch switchTheme)
    {
    }

    public void Load()
    {
    }

    public void Save()
    {
    }
}
