// Stand-in for the MonoTorrent library: progress reported by TorrentCreator while hashing.
namespace MonoTorrent;

public sealed class TorrentCreatorEventArgs : EventArgs
{
    internal TorrentCreatorEventArgs(double overallCompletion)
    {
        OverallCompletion = overallCompletion;
    }

    /// <summary>How much of the data has been hashed, as a percentage from 0 to 100.</summary>
    public double OverallCompletion { get; }
}
