using ReaLTaiizor.Controls;

namespace SeedGen;

/// <summary>
/// The borderless form has no system caption, so its own title label shows the form's text and
/// follows every change of it.
/// </summary>
public sealed class TitleTextSyncModule : IDisposable
{
    private readonly Form form;
    private readonly MetroLabel lblTitle;

    public TitleTextSyncModule(Form form, MetroLabel lblTitle)
    {
        this.form = form ?? throw new ArgumentNullException(nameof(form));
        this.lblTitle = lblTitle ?? throw new ArgumentNullException(nameof(lblTitle));
    }

    public void Initialize()
    {
        form.TextChanged += Form_TextChanged;
        Form_TextChanged(form, EventArgs.Empty);
    }

    public void Dispose() => form.TextChanged -= Form_TextChanged;

    private void Form_TextChanged(object? sender, EventArgs e) => lblTitle.Text = form.Text;
}
