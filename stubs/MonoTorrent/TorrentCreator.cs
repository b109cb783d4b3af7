// Stand-in for the MonoTorrent library: hashes a file or folder and writes a .torrent file
// (v1, v1 with BEP 47 padding files, BEP 52 v2, or v1/v2 hybrid), encoded with the BencodeNET stand-in.
using System.Globalization;
using System.Security.Cryptography;
using BencodeNET.Objects;

namespace MonoTorrent;

public sealed class TorrentCreator
{
    /// <summary>The v2 merkle tree leaf size, and the smallest piece length chosen.</summary>
    private const int BlockSize = 16 * 1024;

    private const int MaxAutoPieceLength = 16 * 1024 * 1024;

    /// <summary>Automatic piece lengths grow until the torrent has at most this many pieces.</summary>
    private const int MaxAutoPieceCount = 1500;

    private readonly TorrentType type;

    public TorrentCreator(TorrentType type)
    {
        this.type = type;
    }

    /// <summary>Raised as pieces are hashed. An exception thrown by a handler stops <see cref="Create"/>.</summary>
    public event EventHandler<TorrentCreatorEventArgs>? Hashed;

    /// <summary>Tracker tiers; the first URL of the first tier also becomes "announce".</summary>
    public List<List<string>> Announces { get; } = [];

    /// <summary>Web seed URLs, written as "url-list".</summary>
    public List<string> GetrightHttpSeeds { get; } = [];

    public string? Comment { get; set; }

    public string? CreatedBy { get; set; }

    public bool Private { get; set; }

    /// <summary>
    /// Piece length in bytes; 0 (or less) picks one from the total size. v2 and hybrid torrents
    /// need a power of two of at least 16 KiB, so any other value is replaced the same way.
    /// </summary>
    public int PieceLength { get; set; }

    private bool HasV1 => type != TorrentType.V2Only;

    private bool HasV2 => type is TorrentType.V2Only or TorrentType.V1V2Hybrid;

    private bool HasPadding => type is TorrentType.V1OnlyWithPaddingFiles or TorrentType.V1V2Hybrid;

    /// <summary>Hashes the source and writes the bencoded torrent to <paramref name="stream"/>.</summary>
    /// <exception cref="FileNotFoundException">The source path does not exist.</exception>
    /// <exception cref="InvalidOperationException">The source has no files, or only empty ones.</exception>
    public void Create(TorrentFileSource source, Stream stream)
    {
        var scanned = source.Scan();
        var files = scanned.Files;
        var totalLength = files.Sum(f => f.Length);
        if (totalLength == 0)
        {
            throw new InvalidOperationException($"'{scanned.Name}' has no data to hash: every file is empty.");
        }

        var pieceLength = ChoosePieceLength(totalLength);
        var hashes = HashFiles(files, pieceLength, totalLength);

        var info = new BDictionary
        {
            ["name"] = new BString(scanned.Name),
            ["piece length"] = new BNumber(pieceLength),
        };

        if (HasV1)
        {
            info["pieces"] = new BString(hashes.V1Pieces);
            if (scanned.IsSingleFile)
            {
                info["length"] = new BNumber(files[0].Length);
            }
            else
            {
                info["files"] = BuildV1FileList(files, pieceLength);
            }
        }

        var pieceLayers = new BDictionary();
        if (HasV2)
        {
            info["meta version"] = new BNumber(2);
            info["file tree"] = BuildFileTree(files, hashes.V2Files, pieceLayers);
        }

        if (Private)
        {
            info["private"] = new BNumber(1);
        }

        var torrent = new BDictionary();
        var tiers = Announces
            .Where(tier => tier is not null)
            .Select(tier => tier.Where(url => !string.IsNullOrEmpty(url)).ToList())
            .Where(tier => tier.Count > 0)
            .ToList();
        if (tiers.Count > 0)
        {
            torrent["announce"] = new BString(tiers[0][0]);
            var announceList = new BList();
            foreach (var tier in tiers)
            {
                announceList.Add(ToStringList(tier));
            }

            torrent["announce-list"] = announceList;
        }

        var seeds = GetrightHttpSeeds.Where(url => !string.IsNullOrEmpty(url)).ToList();
        if (seeds.Count > 0)
        {
            torrent["url-list"] = ToStringList(seeds);
        }

        if (!string.IsNullOrEmpty(Comment))
        {
            torrent["comment"] = new BString(Comment!);
        }

        if (!string.IsNullOrEmpty(CreatedBy))
        {
            torrent["created by"] = new BString(CreatedBy!);
        }

        torrent["creation date"] = new BNumber(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        torrent["info"] = info;
        if (HasV2)
        {
            torrent["piece layers"] = pieceLayers;
        }

        var bytes = torrent.EncodeAsBytes();
        stream.Write(bytes, 0, bytes.Length);
        stream.Flush();
    }

    private int ChoosePieceLength(long totalLength)
    {
        var requested = PieceLength;
        if (requested > 0 && (!HasV2 || (requested >= BlockSize && (requested & (requested - 1)) == 0)))
        {
            return requested;
        }

        var length = BlockSize;
        while (length < MaxAutoPieceLength && (totalLength + length - 1) / length > MaxAutoPieceCount)
        {
            length *= 2;
        }

        return length;
    }

    /// <summary>
    /// Reads every file once, a piece at a time. With padding (and for v2) each file starts a new
    /// piece, so a piece never holds data from two files; the v1 hash then covers the zero padding
    /// of every file but the last, while the v2 block hashes cover only the file's own bytes.
    /// </summary>
    private HashResult HashFiles(IReadOnlyList<SourceFile> files, int pieceLength, long totalLength)
    {
        using var sha1 = HasV1 ? SHA1.Create() : null;
        using var sha256 = HasV2 ? SHA256.Create() : null;
        using var v1Pieces = new MemoryStream();
        var v2Files = new FileMerkle?[files.Count];
        var buffer = new byte[pieceLength];
        var filled = 0;
        var hashedBytes = 0L;
        var lastReported = -1.0;

        void Flush(int dataLength, int v1Length, FileMerkle? merkle)
        {
            if (sha1 is not null && v1Length > 0)
            {
                if (v1Length > dataLength)
                {
                    Array.Clear(buffer, dataLength, v1Length - dataLength);
                }

                var hash = sha1.ComputeHash(buffer, 0, v1Length);
                v1Pieces.Write(hash, 0, hash.Length);
            }

            merkle?.AddPiece(buffer, dataLength);
            filled = 0;
            lastReported = hashedBytes * 100.0 / totalLength;
            Hashed?.Invoke(this, new TorrentCreatorEventArgs(lastReported));
        }

        for (var i = 0; i < files.Count; i++)
        {
            var file = files[i];
            var isLast = i == files.Count - 1;
            var merkle = sha256 is not null && file.Length > 0 ? new FileMerkle(file.Length, pieceLength, sha256) : null;
            if (file.Length > 0)
            {
                using var input = new FileStream(file.FullPath, FileMode.Open, FileAccess.Read, FileShare.Read, 64 * 1024, FileOptions.SequentialScan);
                var remaining = file.Length;
                while (remaining > 0)
                {
                    var count = (int)Math.Min(pieceLength - filled, remaining);
                    ReadExactly(input, buffer, filled, count, file.FullPath);
                    filled += count;
                    remaining -= count;
                    hashedBytes += count;
                    if (filled == pieceLength)
                    {
                        Flush(filled, filled, merkle);
                    }
                }
            }

            if (filled > 0)
            {
                if (type == TorrentType.V2Only)
                {
                    Flush(filled, 0, merkle);
                }
                else if (HasPadding)
                {
                    Flush(filled, isLast ? filled : pieceLength, merkle);
                }

                // Plain v1 keeps filling the piece from the next file.
            }

            merkle?.Finish();
            v2Files[i] = merkle;
        }

        if (filled > 0)
        {
            Flush(filled, filled, null);
        }

        if (lastReported < 100)
        {
            Hashed?.Invoke(this, new TorrentCreatorEventArgs(100));
        }

        return new HashResult(v1Pieces.ToArray(), v2Files);
    }

    private static void ReadExactly(Stream input, byte[] buffer, int offset, int count, string path)
    {
        while (count > 0)
        {
            var read = input.Read(buffer, offset, count);
            if (read == 0)
            {
                throw new IOException($"'{path}' is shorter than when it was listed; was it changed while hashing?");
            }

            offset += read;
            count -= read;
        }
    }

    /// <summary>The v1 "files" list, with a BEP 47 padding entry after each file but the last that does not end on a piece boundary.</summary>
    private BList BuildV1FileList(IReadOnlyList<SourceFile> files, int pieceLength)
    {
        var list = new BList();
        for (var i = 0; i < files.Count; i++)
        {
            var file = files[i];
            list.Add(new BDictionary
            {
                ["length"] = new BNumber(file.Length),
                ["path"] = ToStringList(file.TorrentPath),
            });

            var padding = (pieceLength - file.Length % pieceLength) % pieceLength;
            if (HasPadding && i < files.Count - 1 && padding > 0)
            {
                var size = padding.ToString(CultureInfo.InvariantCulture);
                list.Add(new BDictionary
                {
                    ["attr"] = new BString("p"),
                    ["length"] = new BNumber(padding),
                    ["path"] = ToStringList([".pad", size]),
                });
            }
        }

        return list;
    }

    /// <summary>The v2 "file tree", filling <paramref name="pieceLayers"/> for files longer than one piece.</summary>
    private static BDictionary BuildFileTree(IReadOnlyList<SourceFile> files, FileMerkle?[] merkles, BDictionary pieceLayers)
    {
        var tree = new BDictionary();
        for (var i = 0; i < files.Count; i++)
        {
            var file = files[i];
            var folder = tree;
            for (var c = 0; c < file.TorrentPath.Length - 1; c++)
            {
                if (!folder.TryGetValue(file.TorrentPath[c], out var child) || child is not BDictionary childFolder)
                {
                    childFolder = new BDictionary();
                    folder[file.TorrentPath[c]] = childFolder;
                }

                folder = childFolder;
            }

            var entry = new BDictionary { ["length"] = new BNumber(file.Length) };
            var merkle = merkles[i];
            if (merkle is not null)
            {
                var root = new BString(merkle.Root);
                entry["pieces root"] = root;
                if (merkle.PieceLayer is not null)
                {
                    pieceLayers[root] = new BString(merkle.PieceLayer);
                }
            }

            folder[file.TorrentPath[file.TorrentPath.Length - 1]] = new BDictionary { [""] = entry };
        }

        return tree;
    }

    private static BList ToStringList(IEnumerable<string> values)
    {
        var list = new BList();
        foreach (var value in values)
        {
            list.Add(new BString(value));
        }

        return list;
    }

    private sealed class HashResult
    {
        public HashResult(byte[] v1Pieces, FileMerkle?[] v2Files)
        {
            V1Pieces = v1Pieces;
            V2Files = v2Files;
        }

        public byte[] V1Pieces { get; }

        public FileMerkle?[] V2Files { get; }
    }

    /// <summary>
    /// The BEP 52 merkle tree of one non-empty file, fed a piece at a time. Leaves are SHA-256
    /// hashes of 16 KiB blocks, and missing leaves are 32 zero bytes. A file of one piece or less
    /// has a tree of the next power of two of its block count; a longer file keeps only its piece
    /// layer (each piece's subtree root, the last one padded to a full piece) and builds the root
    /// from that, padded with the root of an all-zero piece subtree.
    /// </summary>
    private sealed class FileMerkle
    {
        private static readonly byte[] ZeroHash = new byte[32];

        private readonly int blocksPerPiece;
        private readonly bool multiPiece;
        private readonly List<byte[]> pieceHashes = [];
        private readonly SHA256 sha256;

        public FileMerkle(long length, int pieceLength, SHA256 sha256)
        {
            blocksPerPiece = pieceLength / BlockSize;
            multiPiece = length > pieceLength;
            this.sha256 = sha256;
        }

        /// <summary>The 32-byte "pieces root", set by <see cref="Finish"/>.</summary>
        public byte[] Root { get; private set; } = [];

        /// <summary>The concatenated piece-layer hashes, or null for a file of one piece or less.</summary>
        public byte[]? PieceLayer { get; private set; }

        public void AddPiece(byte[] data, int count)
        {
            var leaves = new List<byte[]>();
            for (var offset = 0; offset < count; offset += BlockSize)
            {
                leaves.Add(sha256.ComputeHash(data, offset, Math.Min(BlockSize, count - offset)));
            }

            var width = multiPiece ? blocksPerPiece : NextPowerOfTwo(leaves.Count);
            pieceHashes.Add(ReduceToRoot(leaves, width, ZeroHash));
        }

        /// <summary>Computes the root and piece layer once the file's last piece has been added.</summary>
        public void Finish()
        {
            if (!multiPiece)
            {
                Root = pieceHashes[0];
                return;
            }

            var emptyPiece = ZeroHash;
            for (var width = 1; width < blocksPerPiece; width *= 2)
            {
                emptyPiece = HashPair(emptyPiece, emptyPiece);
            }

            Root = ReduceToRoot(pieceHashes, NextPowerOfTwo(pieceHashes.Count), emptyPiece);
            PieceLayer = pieceHashes.SelectMany(h => h).ToArray();
        }

        private static int NextPowerOfTwo(int value)
        {
            var result = 1;
            while (result < value)
            {
                result *= 2;
            }

            return result;
        }

        /// <summary>Pads a layer to <paramref name="width"/> nodes (a power of two) and hashes it up to one node.</summary>
        private byte[] ReduceToRoot(List<byte[]> layer, int width, byte[] padding)
        {
            var nodes = new List<byte[]>(width);
            nodes.AddRange(layer);
            while (nodes.Count < width)
            {
                nodes.Add(padding);
            }

            while (nodes.Count > 1)
            {
                var parents = new List<byte[]>(nodes.Count / 2);
                for (var i = 0; i < nodes.Count; i += 2)
                {
                    parents.Add(HashPair(nodes[i], nodes[i + 1]));
                }

                nodes = parents;
            }

            return nodes[0];
        }

        private byte[] HashPair(byte[] left, byte[] right)
        {
            var pair = new byte[64];
            Buffer.BlockCopy(left, 0, pair, 0, 32);
            Buffer.BlockCopy(right, 0, pair, 32, 32);
            return sha256.ComputeHash(pair);
        }
    }
}
