namespace SeedGen;

// Skeleton: its issue gives this its work.
public sealed class TitleTextSyncModule : IDisposable
{
    public TitleTextSyncModule(Form form, ReaLTaiizor.Controls.MetroLabel lblTitle)
    {
    }

    public void Initialize()
    {
    }

    public void Dispose()
    {
    }
}
