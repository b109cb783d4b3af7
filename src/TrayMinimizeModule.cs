namespace SeedGen;

/// <summary>
/// With the tray switch on, minimizing hides the window to a tray icon showing the form's icon; a
/// click on the icon brings the window back and removes the icon.
/// </summary>
public sealed class TrayMinimizeModule : IDisposable
{
    private readonly Form form;
    private readonly ToggleSwitch switchTray;
    private NotifyIcon? notifyIcon;

    public TrayMinimizeModule(Form form, ToggleSwitch switchTray)
    {
        this.form = form ?? throw new ArgumentNullException(nameof(form));
        this.switchTray = switchTray ?? throw new ArgumentNullException(nameof(switchTray));
    }

    public void Initialize()
    {
        notifyIcon ??= new NotifyIcon();
        notifyIcon.MouseClick += NotifyIcon_MouseClick;
        form.Resize += Form_Resize;
    }

    public void Dispose()
    {
        form.Resize -= Form_Resize;
        if (notifyIcon != null)
        {
            notifyIcon.MouseClick -= NotifyIcon_MouseClick;
            notifyIcon.Visible = false;
            notifyIcon.Dispose();
            notifyIcon = null;
        }
    }

    private void Form_Resize(object? sender, EventArgs e)
    {
        if (notifyIcon == null || form.WindowState != FormWindowState.Minimized || !switchTray.Checked)
        {
            return;
        }

        notifyIcon.Icon = form.Icon;
        notifyIcon.Text = form.Text;
        notifyIcon.Visible = true;
        form.Hide();
    }

    private void NotifyIcon_MouseClick(object? sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left || notifyIcon == null)
        {
            return;
        }

        form.Show();
        form.WindowState = FormWindowState.Normal;
        form.Activate();
        notifyIcon.Visible = false;
    }
}
