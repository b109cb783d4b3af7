/*
 * Generates a padded v1 torrent from a real two-file folder and checks the written .torrent
 * against values computed here. The checks cover announce and tier handling, the comment, the
 * private flag, the piece length and the absence of a v2 file tree. The pieces string is checked
 * by re-hashing the files as they are laid out with padding. Progress is recorded on the same
 * thread, so the last report can be read right after the await.
 */
using System.Security.Cryptography;
using BencodeNET.Objects;
using BencodeNET.Parsing;
using MonoTorrent;

namespace SeedGen.Tests;

public class TorrentGenerationTests
{
    /// <summary>
    /// At 32768 bytes per piece, the 50000-byte file fills one piece and 17232 bytes of a second.
    /// </summary>
    private const int PieceLength = 32 * 1024;

    [Fact]
    public async Task PaddedV1TorrentHashesTheFolderWithEachFileOnAPieceBoundary()
    {
        var dir = Path.Combine(Path.GetTempPath(), "seedgen-gen-" + Guid.NewGuid().ToString("N"));
        var source = Path.Combine(dir, "pack");
        Directory.CreateDirectory(source);
        try
        {
            // Files are listed by name, so "a.bin" comes first; its 50000 bytes span two pieces,
            // padded to the end of the second.
            var a = Bytes(50000, 1);
            var b = Bytes(10000, 2);
            File.WriteAllBytes(Path.Combine(source, "a.bin"), a);
            File.WriteAllBytes(Path.Combine(source, "b.bin"), b);
            var options = new TorrentGenerationOptions
            {
                OutputDirectory = dir,
                PieceSize = PieceLength,
                TorrentType = TorrentType.V1OnlyWithPaddingFiles,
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
            // Only the valid URL is kept, so "not a url" is dropped, leaving one tier whose URL is
            // also the announce.
            Assert.Single((BList)torrent["announce-list"]);
            Assert.Equal("备注", torrent["comment"].ToString());
            Assert.Equal(1, ((BNumber)info["private"]).Value);
            Assert.Equal(PieceLength, ((BNumber)info["piece length"]).Value);
            Assert.False(info.ContainsKey("file tree"));
            // a takes 50000 bytes, then 65536 - 50000 = 15536 zero bytes move b to offset 65536,
            // and b's 10000 bytes end the data at 75536 bytes, or three pieces.
            var laidOut = a.Concat(new byte[2 * PieceLength - a.Length]).Concat(b).ToArray();
            Assert.Equal(Sha1Pieces(laidOut), ((BString)info["pieces"]).Value);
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

    private static byte[] Sha1Pieces(byte[] data)
    {
        using var sha1 = SHA1.Create();
        // Rounds the count up to whole pieces, and the last piece hashes only what is left: 75536
        // - 65536 = 10000 bytes.
        return Enumerable.Range(0, (data.Length + PieceLength - 1) / PieceLength)
            .SelectMany(i => sha1.ComputeHash(data, i * PieceLength, Math.Min(PieceLength, data.Length - i * PieceLength)))
            .ToArray();
    }

    /// <summary>Progress&lt;T&gt; would post to the thread pool here; this one records each report as it comes.</summary>
    private sealed class SyncProgress(Action<int> report) : IProgress<int>
    {
        /// <summary>
        /// Calls the recorder directly on the thread that reports.
        /// </summary>
        public void Report(int value) => report(value);
    }
}
