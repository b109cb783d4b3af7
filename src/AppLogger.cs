namespace SeedGen;

public interface IAppLogger
{
    void Log(string message);
}

/// <summary>
/// Writes each message as a timed line through the given action, on the control's thread when
/// called from another thread.
/// </summary>
public sealed class ControlAppLogger : IAppLogger
{
    private readonly Control control;
    private readonly Action<string> append;

    public ControlAppLogger(Control control, Action<string> append)
    {
        this.control = control ?? throw new ArgumentNullException(nameof(control));
        this.append = append ?? throw new ArgumentNullException(nameof(append));
    }

    public void Log(string message)
    {
        var line = $"[{DateTime.Now:HH:mm:ss}] {message}{Environment.NewLine}";
        if (control.InvokeRequired)
        {
            control.BeginInvoke(append, line);
        }
        else
        {
            append(line);
        }
    }
}
