/*
 * Runs TorrentSwitchService.Convert on small torrents written to a per-test temp folder and reads
 * the results back with BencodeParser. The tests cover replacing or appending trackers, setting or
 * removing the private flag, writing the text fields, the default "seedswitch" subfolder, and
 * naming when the output folder already holds the source. They also check that each bad file
 * counts as one failure while the others still convert.
 */
using BencodeNET.Objects;
using BencodeNET.Parsing;

namespace SeedGen.Tests;

public sealed class TorrentSwitchServiceTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "seedgen-switch-" + Guid.NewGuid().ToString("N"));

    public TorrentSwitchServiceTests() => Directory.CreateDirectory(folder);

    public void Dispose() => Directory.Delete(folder, true);

    private string WriteTorrent(string name, bool withInfo = true, bool isPrivate = false)
    {
        var root = new BDictionary { { "announce", new BString("http://old/announce") } };
        if (withInfo)
        {
            var info = new BDictionary { { "name", new BString(name) }, { "piece length", new BNumber(16384) } };
            if (isPrivate)
            {
                info["private"] = new BNumber(1);
            }

            root["info"] = info;
        }

        var path = Path.Combine(folder, name + ".torrent");
        root.EncodeTo(path);
        return path;
    }

    private static BDictionary Read(string path) => new BencodeParser().Parse<BDictionary>(path);

    /// <summary>
    /// Turns the announce-list into one string array per tier, so the tier structure can be
    /// compared directly.
    /// </summary>
    private static string[][] Tiers(BDictionary torrent) =>
        ((BList)torrent["announce-list"]).Cast<BList>().Select(t => t.Select(u => u.ToString()!).ToArray()).ToArray();

    [Fact]
    public void ReplaceMakesPrivateAndSetsTextFieldsInSeedswitchFolder()
    {
        var source = WriteTorrent("a");
        var summary = new TorrentSwitchService().Convert(new[] { source }, new TorrentSwitchOptions
        {
            MakePrivate = true,
            TrackerMode = TrackerUpdateMode.Replace,
            TrackersText = "http://t1/announce\r\nhttp://t2/announce",
            ApplyComment = true,
            Comment = " hello ",
            ApplySource = true,
            Source = "SRC",
            ApplyPublisher = true,
            Publisher = "pub",
            ApplyPublisherUrl = true,
            PublisherUrl = "http://pub"
        });

        Assert.Equal((1, 0), (summary.SuccessCount, summary.FailCount));
        // With no OutputDirectory set, the result lands in a "seedswitch" folder beside the
        // source.
        var result = Read(Path.Combine(folder, "seedswitch", "a.torrent"));
        Assert.Equal("http://t1/announce", result["announce"].ToString());
        // Replace puts each line of the text in its own tier and makes the first line the
        // announce.
        Assert.Equal(new[] { new[] { "http://t1/announce" }, new[] { "http://t2/announce" } }, Tiers(result));
        Assert.Equal(1, ((BNumber)((BDictionary)result["info"])["private"]).Value);
        // The comment comes back trimmed, while the other fields are written as given.
        Assert.Equal(("hello", "SRC", "pub", "http://pub"),
            (result["comment"].ToString(), result["source"].ToString(), result["publisher"].ToString(), result["publisher-url"].ToString()));
        // The source file itself is never written to.
        Assert.False(Read(source).ContainsKey("comment"));
    }

    [Fact]
    public void AppendKeepsAnnounceAndPublicRemovesPrivateIntoOutputFolder()
    {
        var source = WriteTorrent("b", isPrivate: true);
        var output = Path.Combine(folder, "out");
        // Append keeps the old announce and its tier first and adds each new URL as a later tier,
        // and MakePrivate = false removes the existing private key.
        new TorrentSwitchService().Convert(new[] { source }, new TorrentSwitchOptions
        {
            MakePrivate = false,
            OutputDirectory = output,
            TrackerMode = TrackerUpdateMode.Append,
            TrackersText = "http://new/announce"
        });

        var result = Read(Path.Combine(output, "b.torrent"));
        Assert.Equal("http://old/announce", result["announce"].ToString());
        Assert.Equal(new[] { new[] { "http://old/announce" }, new[] { "http://new/announce" } }, Tiers(result));
        Assert.False(((BDictionary)result["info"]).ContainsKey("private"));
    }

    [Fact]
    public void OutputFolderHoldingTheSourceKeepsTheSourceAndWritesANumberedCopy()
    {
        var source = WriteTorrent("c");
        var summary = new TorrentSwitchService().Convert(new[] { source }, new TorrentSwitchOptions
        {
            OutputDirectory = folder,
            ApplyComment = true,
            Comment = "edited"
        });

        Assert.Equal((1, 0), (summary.SuccessCount, summary.FailCount));
        Assert.False(Read(source).ContainsKey("comment"));
        // Because c.torrent already exists in the output folder, the copy gets " (2)" before the
        // extension and the source keeps its content.
        Assert.Equal("edited", Read(Path.Combine(folder, "c (2).torrent"))["comment"].ToString());
    }

    [Fact]
    public void TorrentWithoutInfoAndUnreadableFileFailWhileOthersSucceed()
    {
        var good = WriteTorrent("good");
        var noInfo = WriteTorrent("noinfo", withInfo: false);
        var broken = Path.Combine(folder, "broken.torrent");
        File.WriteAllText(broken, "not bencode");

        var summary = new TorrentSwitchService().Convert(new[] { good, noInfo, broken }, new TorrentSwitchOptions { MakePrivate = true });

        // Both the torrent without info and the unparsable file count as failures, the good one
        // still converts, and no output is written for the torrent without info.
        Assert.Equal((1, 2), (summary.SuccessCount, summary.FailCount));
        Assert.Contains("noinfo.torrent 中未找到info字典", summary.LogText);
        Assert.False(File.Exists(Path.Combine(folder, "seedswitch", "noinfo.torrent")));
    }
}
