namespace SeedGen;

public enum TrackerUpdateMode
{
    None,
    Replace,
    Append
}

public sealed class TorrentSwitchOptions
{
    public string OutputDirectory { get; set; } = string.Empty;
    /// <summary>
    /// When true, each copy goes to a seedswitch folder beside its source, and OutputDirectory is
    /// ignored.
    /// </summary>
    public bool OutputToSourceDirectory { get; set; }
    public TrackerUpdateMode TrackerMode { get; set; }
    public string TrackersText { get; set; } = string.Empty;
    public bool MakePrivate { get; set; }
    /// <summary>
    /// Each Apply flag decides whether its matching text field is written at all, so an empty value
    /// with the flag set differs from leaving the field unset.
    /// </summary>
    public bool ApplyComment { get; set; }
    public string Comment { get; set; } = string.Empty;
    public bool ApplySource { get; set; }
    public string Source { get; set; } = string.Empty;
    public bool ApplyPublisher { get; set; }
    public string Publisher { get; set; } = string.Empty;
    public bool ApplyPublisherUrl { get; set; }
    public string PublisherUrl { get; set; } = string.Empty;
}

public sealed class TorrentSwitchProgress
{
    /// <summary>
    /// A null file name becomes empty, so CurrentFileName is never null.
    /// </summary>
    public TorrentSwitchProgress(int index, int total, string? currentFileName)
    {
        Index = index;
        Total = total;
        CurrentFileName = currentFileName ?? string.Empty;
    }

    public int Index { get; }
    public int Total { get; }
    public string CurrentFileName { get; }
}

public sealed class TorrentSwitchSummary
{
    public int SuccessCount { get; set; }
    public int FailCount { get; set; }
    public string LogText { get; set; } = string.Empty;
}
