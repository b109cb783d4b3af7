// Stand-in for the MonoTorrent library: the kinds of torrent TorrentCreator can make.
namespace MonoTorrent;

public enum TorrentType
{
    /// <summary>BitTorrent v1 (BEP 3): SHA-1 pieces over the files laid end to end.</summary>
    V1Only,

    /// <summary>BitTorrent v1 with BEP 47 padding files, so each file starts on a piece boundary.</summary>
    V1OnlyWithPaddingFiles,

    /// <summary>BitTorrent v2 (BEP 52): a file tree with per-file SHA-256 merkle roots.</summary>
    V2Only,

    /// <summary>One info dictionary carrying both the padded v1 keys and the v2 keys.</summary>
    V1V2Hybrid,
}
