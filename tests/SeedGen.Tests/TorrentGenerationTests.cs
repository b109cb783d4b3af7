using System.Security.Cryptography;
using BencodeNET.Objects;
using BencodeNET.Parsing;
using MonoTorrent;

namespace SeedGen.Tests;

public class TorrentGenerationTests
{
    private const int PieceLength = 32 * 1024;

    [Theory]
    [InlineData(TorrentType.V1Only)]
    [InlineData(TorrentType.V1OnlyWithPaddingFiles)]
    [InlineData(TorrentType.V2Only)]
    [InlineData(TorrentType.V1V2Hybrid)]
    public async Task EachTypeHashesTheFolderAsThatTypeRequires(TorrentType type)
    {
        var dir = Path.Combine(Path.GetTempPath(), "seedgen-gen-" + Guid.NewGuid().ToString("N"));
        var source = Path.Combine(dir, "pack");
        Directory.CreateDirectory(source);
        try
        {
            // Files are listed by name, so "a.bin" comes first; 50000 bytes spans two pieces and
            // four 16 KiB blocks, the last one partial.
            var a = Bytes(50000, 1);
            var b = Bytes(10000, 2);
            File.WriteAllBytes(Path.Combine(source, "a.bin"), a);
            File.WriteAllBytes(Path.Combine(source, "b.bin"), b);
            var options = new TorrentGenerationOptions
            {
                OutputDirectory = dir,
                PieceSize = PieceLength,
                TorrentType = type,
                IsPrivate = true,
                Comment = "备注",
                Trackers = ["http://tracker.example/announce", "not a url"],
                WebSeeds = ["http://seed.example/"],
            };
            var reports = new List<int>();

            await new TorrentGenerationService().GenerateAsync(source, options, new SyncProgress(reports.Add), CancellationToken.None);

            var torrent = new BencodeParser().Parse<BDictionary>(Path.Combine(dir, "pack.torrent"));
            var info = (BDictionary)torrent["info"];
            Assert.Equal(100, reports.Last());
            Assert.Equal("http://tracker.example/announce", torrent["announce"].ToString());
            Assert.Single((BList)torrent["announce-list"]);
            Assert.Equal("备注", torrent["comment"].ToString());
            Assert.Equal(1, ((BNumber)info["private"]).Value);
            Assert.Equal(PieceLength, ((BNumber)info["piece length"]).Value);

            bool v1 = type != TorrentType.V2Only, v2 = type is TorrentType.V2Only or TorrentType.V1V2Hybrid;
            bool padded = type is TorrentType.V1OnlyWithPaddingFiles or TorrentType.V1V2Hybrid;
            Assert.Equal(v1, info.ContainsKey("pieces"));
            Assert.Equal(v2, info.ContainsKey("file tree"));
            if (v1)
            {
                var laidOut = padded ? a.Concat(new byte[2 * PieceLength - a.Length]).Concat(b) : a.Concat(b);
                Assert.Equal(Sha1Pieces(laidOut.ToArray()), ((BString)info["pieces"]).Value);
            }

            if (v2)
            {
                var tree = (BDictionary)info["file tree"];
                Assert.Equal(PiecesRoot(a), PiecesRootOf(tree, "a.bin"));
                Assert.Equal(PiecesRoot(b), PiecesRootOf(tree, "b.bin"));
            }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    private static byte[] Bytes(int length, int seed)
    {
        var data = new byte[length];
        new Random(seed).NextBytes(data);
        return data;
    }

    private static IReadOnlyList<byte> PiecesRootOf(BDictionary tree, string name) =>
        ((BString)((BDictionary)((BDictionary)tree[name])[""])["pieces root"]).Value;

    private static byte[] Sha1Pieces(byte[] data)
    {
        using var sha1 = SHA1.Create();
        return Enumerable.Range(0, (data.Length + PieceLength - 1) / PieceLength)
            .SelectMany(i => sha1.ComputeHash(data, i * PieceLength, Math.Min(PieceLength, data.Length - i * PieceLength)))
            .ToArray();
    }

    /// <summary>BEP 52: SHA-256 of each 16 KiB block, padded with zero hashes to a power of two, hashed pairwise up to one.</summary>
    private static byte[] PiecesRoot(byte[] data)
    {
        const int block = 16 * 1024;
        using var sha256 = SHA256.Create();
        var layer = Enumerable.Range(0, (data.Length + block - 1) / block)
            .Select(i => sha256.ComputeHash(data, i * block, Math.Min(block, data.Length - i * block)))
            .ToList();
        while (layer.Count > 1 && (layer.Count & (layer.Count - 1)) != 0)
        {
            layer.Add(new byte[32]);
        }

        while (layer.Count > 1)
        {
            layer = Enumerable.Range(0, layer.Count / 2)
                .Select(i => sha256.ComputeHash(layer[2 * i].Concat(layer[2 * i + 1]).ToArray()))
                .ToList();
        }

        return layer[0];
    }

    /// <summary>Progress&lt;T&gt; would post to the thread pool here; this one records each report as it comes.</summary>
    private sealed class SyncProgress(Action<int> report) : IProgress<int>
    {
        public void Report(int value) => report(value);
    }
}
