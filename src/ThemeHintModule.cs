using ReaLTaiizor.Controls;

namespace SeedGen;

/// <summary>
/// Tells the user, as a tip on the theme switch and its label, that a theme change takes effect
/// only after the program restarts.
/// </summary>
public sealed class ThemeHintModule : IDisposable
{
    private const string HintText = "切换主题后需重启程序才能生效";

    private readonly ToggleSwitch switchTheme;
    private readonly MetroLabel lblTheme;
    private ToolTip? toolTip;

    public ThemeHintModule(Form form, ToggleSwitch switchTheme, MetroLabel lblTheme)
    {
        _ = form ?? throw new ArgumentNullException(nameof(form));
        this.switchTheme = switchTheme ?? throw new ArgumentNullException(nameof(switchTheme));
        this.lblTheme = lblTheme ?? throw new ArgumentNullException(nameof(lblTheme));
    }

    public void Initialize()
    {
        toolTip ??= new ToolTip();
        toolTip.SetToolTip(switchTheme, HintText);
        toolTip.SetToolTip(lblTheme, HintText);
    }

    public void Dispose()
    {
        toolTip?.Dispose();
        toolTip = null;
    }
}
