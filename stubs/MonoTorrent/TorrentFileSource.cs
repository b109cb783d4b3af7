// Stand-in for the MonoTorrent library: the file or folder a torrent is made from.
using System.Text;

namespace MonoTorrent;

/// <summary>
/// A single file, or every file under a folder (recursively). The path is only examined when
/// the torrent is created, so a missing path or a folder without files fails in
/// <see cref="TorrentCreator.Create"/>.
/// </summary>
public sealed class TorrentFileSource
{
    private readonly string path;

    public TorrentFileSource(string path)
    {
        this.path = path ?? throw new ArgumentNullException(nameof(path));
    }

    /// <summary>
    /// Lists the files to hash. A folder's files are ordered by their path components compared
    /// as UTF-8 bytes, which is the order of the v2 file tree, so v1 and v2 layouts agree.
    /// </summary>
    internal ScannedSource Scan()
    {
        if (File.Exists(path))
        {
            var fullPath = Path.GetFullPath(path);
            var name = Path.GetFileName(fullPath);
            var file = new SourceFile(fullPath, [name], new FileInfo(fullPath).Length);
            return new ScannedSource(name, isSingleFile: true, [file]);
        }

        if (!Directory.Exists(path))
        {
            throw new FileNotFoundException($"There is no file or folder at '{path}'.", path);
        }

        var root = Path.GetFullPath(path);
        var folderName = Path.GetFileName(root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
        if (folderName.Length == 0)
        {
            folderName = root; // a drive or file system root
        }

        var prefix = root.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal) ? root : root + Path.DirectorySeparatorChar;
        var files = new List<SourceFile>();
        foreach (var filePath in Directory.EnumerateFiles(prefix, "*", SearchOption.AllDirectories))
        {
            var components = filePath.Substring(prefix.Length).Split(Path.DirectorySeparatorChar);
            files.Add(new SourceFile(filePath, components, new FileInfo(filePath).Length));
        }

        if (files.Count == 0)
        {
            throw new InvalidOperationException($"The folder '{path}' contains no files to hash.");
        }

        files.Sort(CompareByPath);
        return new ScannedSource(folderName, isSingleFile: false, files);
    }

    private static int CompareByPath(SourceFile x, SourceFile y)
    {
        var common = Math.Min(x.PathBytes.Length, y.PathBytes.Length);
        for (var i = 0; i < common; i++)
        {
            var order = CompareBytes(x.PathBytes[i], y.PathBytes[i]);
            if (order != 0)
            {
                return order;
            }
        }

        return x.PathBytes.Length.CompareTo(y.PathBytes.Length);
    }

    private static int CompareBytes(byte[] a, byte[] b)
    {
        var common = Math.Min(a.Length, b.Length);
        for (var i = 0; i < common; i++)
        {
            if (a[i] != b[i])
            {
                return a[i].CompareTo(b[i]);
            }
        }

        return a.Length.CompareTo(b.Length);
    }
}

/// <summary>What a <see cref="TorrentFileSource"/> found: the torrent name and the files in order.</summary>
internal sealed class ScannedSource
{
    public ScannedSource(string name, bool isSingleFile, IReadOnlyList<SourceFile> files)
    {
        Name = name;
        IsSingleFile = isSingleFile;
        Files = files;
    }

    public string Name { get; }

    public bool IsSingleFile { get; }

    public IReadOnlyList<SourceFile> Files { get; }
}

/// <summary>One file to hash: where it is, its path inside the torrent, and its length.</summary>
internal sealed class SourceFile
{
    public SourceFile(string fullPath, string[] torrentPath, long length)
    {
        FullPath = fullPath;
        TorrentPath = torrentPath;
        PathBytes = Array.ConvertAll(torrentPath, Encoding.UTF8.GetBytes);
        Length = length;
    }

    public string FullPath { get; }

    /// <summary>The path components inside the torrent (just the name for a single file).</summary>
    public string[] TorrentPath { get; }

    /// <summary>The components as UTF-8, for ordering.</summary>
    public byte[][] PathBytes { get; }

    public long Length { get; }
}
