using ReaLTaiizor.Controls;

namespace SeedGen;

/// <summary>
/// Keeps the title label from running under the controls on the right of the title bar: its width
/// ends a small gap before the leftmost visible one, as the bar is resized or they move or show.
/// </summary>
public sealed class TitleBarTitleFitModule : IDisposable
{
    private const int Gap = 8;

    private readonly Control titleBar;
    private readonly MetroLabel lblTitle;
    private readonly Control[] rightControls;

    public TitleBarTitleFitModule(Control titleBar, MetroLabel lblTitle, Control[] rightControls)
    {
        this.titleBar = titleBar ?? throw new ArgumentNullException(nameof(titleBar));
        this.lblTitle = lblTitle ?? throw new ArgumentNullException(nameof(lblTitle));
        this.rightControls = rightControls ?? throw new ArgumentNullException(nameof(rightControls));
    }

    public void Initialize()
    {
        titleBar.Resize += Fit;
        titleBar.VisibleChanged += Fit;
        foreach (var control in rightControls)
        {
            control.LocationChanged += Fit;
            control.VisibleChanged += Fit;
        }

        Fit(titleBar, EventArgs.Empty);
    }

    public void Dispose()
    {
        titleBar.Resize -= Fit;
        titleBar.VisibleChanged -= Fit;
        foreach (var control in rightControls)
        {
            control.LocationChanged -= Fit;
            control.VisibleChanged -= Fit;
        }
    }

    /// <summary>
    /// Before the bar is shown, Visible is false for every child, so the controls count as visible
    /// until the bar itself is.
    /// </summary>
    private void Fit(object? sender, EventArgs e)
    {
        var visible = rightControls.Where(c => c.Visible || !titleBar.Visible).ToList();
        int right = visible.Count > 0 ? visible.Min(c => c.Left) - Gap : titleBar.ClientSize.Width - Gap;
        lblTitle.Width = Math.Max(0, right - lblTitle.Left);
    }
}
