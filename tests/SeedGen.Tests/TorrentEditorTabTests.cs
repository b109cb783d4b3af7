/*
 * Drives the torrent editor tab of a shown Form1 through its own named controls. Files are opened
 * by raising the protected OnDragDrop, text boxes are set and buttons are clicked, and the private
 * editor module is reached by reflection to read its unsaved-changes flag. The constructor gives
 * each test a fresh form and temp folder, and Dispose closes the form and deletes the folder. The
 * tests cover what the boxes show, what Save writes back, what refused opens and saves leave
 * behind, how a v2 torrent's hash and magnet match the magnet tab's, and how the busy description
 * combines a running generation with unsaved edits.
 */
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;
using BencodeNET.Objects;
using BencodeNET.Parsing;


namespace SeedGen.Tests;

/// <summary>The 查看编辑 tab, driven through the window's own controls.</summary>
public sealed class TorrentEditorTabTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "SeedGenEditorTests-" + Guid.NewGuid().ToString("N"));
    private readonly Form1 form = new();

    public TorrentEditorTabTests()
    {
        Directory.CreateDirectory(dir);
        form.Show();
        // Selects the editor tab on the form's single MetroTabControl, then DoEvents handles the
        // messages queued by Show and by the selection before any test touches the controls.
        form.Controls.OfType<ReaLTaiizor.Controls.MetroTabControl>().Single().SelectedTab = Find<TabPage>("tabTorrentEditor");
        Application.DoEvents();
    }

    public void Dispose()
    {
        // Close runs the form's closing path, which saves settings into the redirected test
        // profile, before Dispose frees the handles; the temp folder goes last.
        form.Close();
        form.Dispose();
        Directory.Delete(dir, true);
    }

    [Fact]
    public void OpenedTorrentIsShownEditedSavedAndReadsBackTheSame()
    {
        // The torrent puts a padding entry (attr "p") between two real files, has a two-tier
        // announce-list and a 20-byte binary pieces string, so the view has to hide the padding
        // and show the binary value only by its length.
        var path = Write("pack.torrent", new BDictionary
        {
            ["announce"] = new BString("http://a/announce"),
            ["announce-list"] = new BList { Strings("http://a/announce", "http://b/announce"), Strings("udp://c:80") },
            ["comment"] = new BString("old"),
            ["created by"] = new BString("maker"),
            ["creation date"] = new BNumber(1700000000),
            ["info"] = new BDictionary
            {
                ["files"] = new BList
                {
                    FileEntry(3, "dir", "a.txt"),
                    new BDictionary { ["attr"] = new BString("p"), ["length"] = new BNumber(5), ["path"] = Strings(".pad", "5") },
                    FileEntry(4, "b.bin"),
                },
                ["name"] = new BString("pack"),
                ["piece length"] = new BNumber(16384),
                ["pieces"] = new BString(Enumerable.Range(0, 20).Select(i => (byte)i).ToArray()),
            },
        });

        Drop(path, "txtTorrentEditorFiles");
        Assert.Equal("pack", Box("Name"));
        Assert.Equal(new[] { "http://a/announce", "http://b/announce", "udp://c:80" }, Lines(Box("Trackers")));
        Assert.Equal("old", Box("Comment"));
        Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(1700000000).LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), Box("CreationDate"));
        // The file count is 2, not 3, because the padding entry is left out of both the count and
        // the list; nested path parts are joined with "/" and small sizes are shown in bytes.
        Assert.Equal("2", Box("FileCount"));
        Assert.Equal(new[] { "dir/a.txt    3 字节", "b.bin    4 字节" }, Lines(Box("Files")));
        Assert.Contains("pieces: <二进制 20 字节>", Box("Raw"));
        // Filling the fields from a loaded file must not count as an edit.
        Assert.False(Module.HasUnsavedChanges);

        SetBox("Name", "renamed");
        // The blank line between the two URLs is expected to vanish, leaving two single-URL tiers
        // in the saved announce-list.
        SetBox("Trackers", "http://x/announce\r\n\r\nhttp://y/announce");
        Find<ToggleSwitch>("switchTorrentEditorPrivate").Checked = true;
        // A whitespace-only comment and an empty created-by are expected to remove those keys from
        // the saved file, not write empty strings.
        SetBox("Comment", "  ");
        SetBox("Source", "SRC");
        SetBox("CreatedBy", "");
        // The date is typed as local time, and the check below converts the same local DateTime to
        // Unix seconds, so the test holds in any time zone.
        SetBox("CreationDate", "2024-01-02 03:04:05");
        SetBox("Publisher", "P");
        SetBox("PublisherUrl", "http://p");
        Assert.True(Module.HasUnsavedChanges);
        Click("Save");
        Assert.False(Module.HasUnsavedChanges);

        var saved = new BencodeParser().Parse<BDictionary>(path);
        var info = (BDictionary)saved["info"];
        Assert.Equal("renamed", info["name"].ToString());
        Assert.Equal(1, ((BNumber)info["private"]).Value);
        Assert.Equal("http://x/announce", saved["announce"].ToString());
        // Compared as encoded bytes, so both the tier order and the URL order must match exactly.
        Assert.Equal(new BList { Strings("http://x/announce"), Strings("http://y/announce") }.EncodeAsBytes(), saved["announce-list"].EncodeAsBytes());
        Assert.False(saved.ContainsKey("comment"));
        Assert.False(saved.ContainsKey("created by"));
        Assert.Equal("SRC", saved["source"].ToString());
        Assert.Equal("http://p", saved["publisher-url"].ToString());
        Assert.Equal(new DateTimeOffset(new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Local)).ToUnixTimeSeconds(), ((BNumber)saved["creation date"]).Value);
        // The hash box must show the SHA-1 of the info dictionary as saved, which now includes the
        // new name and the private flag.
        Assert.Equal(Sha1Hex(info), Box("InfoHash"));

        // Dropping on the tab page itself also opens the file, and reloading proves the saved file
        // gives back the same fields, with the removed keys showing as empty boxes.
        Drop(path, "tabTorrentEditor");
        Assert.Equal("renamed", Box("Name"));
        Assert.Equal(new[] { "http://x/announce", "http://y/announce" }, Lines(Box("Trackers")));
        Assert.True(Find<ToggleSwitch>("switchTorrentEditorPrivate").Checked);
        Assert.Equal(new[] { "", "SRC", "", "2024-01-02 03:04:05", "P", "http://p" }, new[] { "Comment", "Source", "CreatedBy", "CreationDate", "Publisher", "PublisherUrl" }.Select(Box));
    }

    [Fact]
    public void RefusedOpenOrSaveLeavesViewAndFileAsTheyWere()
    {
        // With nothing open, each of the four buttons must set the "open a file first" status;
        // clearing the label first proves that the click itself wrote it.
        foreach (var button in new[] { "Save", "SaveAs", "CopyHash", "CopyMagnet" })
        {
            Status = string.Empty;
            Click(button);
            Assert.Equal("请先打开一个种子文件", Status);
        }

        var path = Write("a.torrent", SingleFile("a.bin"));
        var garbage = Path.Combine(dir, "text.torrent");
        File.WriteAllText(garbage, "not bencode");
        Drop(path, "tabTorrentEditor");
        // The non-bencode file is refused with a status message, while the torrent opened before
        // it stays shown with its name and path.
        Drop(garbage, "tabTorrentEditor");
        Assert.StartsWith("不是有效的种子文件", Status);
        Assert.Equal("a.bin", Box("Name"));
        Assert.Equal(path, Box("Path"));

        var before = File.ReadAllBytes(path);
        SetBox("Name", "b.bin");
        // An unparsable creation date must stop the save before anything is written: the file
        // bytes stay the same and the edits still count as unsaved.
        SetBox("CreationDate", "next tuesday");
        Click("Save");
        Assert.StartsWith("创建时间无法识别", Status);
        Assert.Equal(before, File.ReadAllBytes(path));
        Assert.True(Module.HasUnsavedChanges);
    }

    [Fact]
    public void V2TorrentShowsItsFilesAndCopiesTheHashAndMagnetOfTheMagnetTab()
    {
        // A v2-only info dictionary: files live in the nested file tree, each leaf holds its
        // length under an empty key, and there is no pieces string.
        var info = new BDictionary
        {
            ["file tree"] = new BDictionary
            {
                ["b.bin"] = new BDictionary { [""] = new BDictionary { ["length"] = new BNumber(2048) } },
                ["sub"] = new BDictionary { ["a.txt"] = new BDictionary { [""] = new BDictionary { ["length"] = new BNumber(7) } } },
            },
            ["meta version"] = new BNumber(2),
            ["name"] = new BString("v2 set"),
            ["piece length"] = new BNumber(16384),
        };
        var path = Write("v2.torrent", new BDictionary { ["announce"] = new BString("http://t/announce"), ["info"] = info });

        Drop(path, "tabTorrentEditor");
        Assert.Equal(Sha1Hex(info), Box("InfoHash"));
        Assert.Equal(new[] { "b.bin    2 KB", "sub/a.txt    7 字节" }, Lines(Box("Files")));
        // The total is 2048 + 7 = 2055 bytes, and 2055 / 1024 = 2.0068 is shown as "2.01 KB"; the
        // 2048-byte file alone shows as "2 KB".
        Assert.Equal("2.01 KB", Box("TotalSize"));

        var magnets = Find<ListBox>("listMagnetResults");
        Drop(path, "listMagnetResults");
        // The magnet tab lists each entry as the file name, two spaces, then the link, so cutting
        // that prefix leaves only the link.
        var magnetTabLink = magnets.Items[0].ToString()!.Substring("v2.torrent  ".Length);

        Click("CopyHash");
        Assert.Equal(Sha1Hex(info), Clipboard.GetText());
        Click("CopyMagnet");
        Assert.Equal(magnetTabLink, Clipboard.GetText());
        // The btih is the SHA-1 of the bencoded v2 info dictionary, and the name is
        // percent-encoded with the space as %20.
        Assert.StartsWith("magnet:?xt=urn:btih:" + Sha1Hex(info) + "&dn=v2%20set&tr=", magnetTabLink);
    }

    [Fact]
    public async Task BusyStateNamesARunningGenerationAndUnsavedEdits()
    {
        // The waiting service returns this task, so the queued generation keeps running until
        // SetResult releases it.
        var release = new TaskCompletionSource<bool>();
        var queue = new TaskQueueManager(new WaitingService(release.Task), new TaskQueueTests.ListLogger());
        // The busy module is built on the form's own switch and editor modules, so it sees the
        // edits the test makes through the form.
        var switchModule = (TorrentSwitchTabModule)typeof(Form1).GetField("torrentSwitchTabModule", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form)!;
        var busy = new AppBusyStateModule(queue, switchModule, Module);
        Assert.Null(busy.GetBusyDescription());

        // Not awaited yet, so the queue stays in its running state while the descriptions are
        // checked.
        var run = queue.RunAsync(new[] { new TaskQueueTests.FakeRow("a") }, new TorrentGenerationOptions(), CancellationToken.None);
        Assert.Equal("正在生成种子", busy.GetBusyDescription());

        Drop(Write("one.torrent", SingleFile("one")), "txtTorrentEditorFiles");
        // Opening a file alone adds nothing; only the edit adds the unsaved part, joined to the
        // generation part.
        Assert.Equal("正在生成种子", busy.GetBusyDescription());
        SetBox("Name", "renamed");
        Assert.Equal("正在生成种子、查看编辑中有未保存的修改", busy.GetBusyDescription());

        release.SetResult(true);
        await run;
        // Once the run completes, only the unsaved-edits part remains.
        Assert.Equal("查看编辑中有未保存的修改", busy.GetBusyDescription());
    }

    private sealed class WaitingService(Task release) : ITorrentGenerationService
    {
        public Task GenerateAsync(string sourcePath, TorrentGenerationOptions options, IProgress<int>? progress, CancellationToken cancellationToken) => release;
    }

    private TorrentEditorTabModule Module =>
        (TorrentEditorTabModule)typeof(Form1).GetField("torrentEditorTabModule", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form)!;

    private string Status
    {
        get => Find<Label>("lblTorrentEditorStatus").Text;
        set => Find<Label>("lblTorrentEditorStatus").Text = value;
    }

    /// <summary>
    /// Searches the whole control tree and requires exactly one match, so a missing or duplicated
    /// name fails the test.
    /// </summary>
    private T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    private string Box(string name) => Find<TextBox>("txtTorrentEditor" + name).Text;

    private void SetBox(string name, string text) => Find<TextBox>("txtTorrentEditor" + name).Text = text;

    private void Click(string name) => Find<Button>("btnTorrentEditor" + name).PerformClick();

    /// <summary>Raises the drop a file manager would make on the named control.</summary>
    private void Drop(string path, string controlName)
    {
        var args = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
        // OnDragDrop is protected on Control, so reflection calls it on the named control, which
        // runs its DragDrop handlers with one FileDrop path and Copy as the effect.
        typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(Find<Control>(controlName), new object[] { args });
    }

    private string Write(string name, BDictionary torrent)
    {
        var path = Path.Combine(dir, name);
        torrent.EncodeTo(path);
        return path;
    }

    /// <summary>
    /// A minimal single-file v1 torrent: one byte long, with 20 zero bytes as its pieces.
    /// </summary>
    private static BDictionary SingleFile(string name) => new()
    {
        ["info"] = new BDictionary { ["length"] = new BNumber(1), ["name"] = new BString(name), ["piece length"] = new BNumber(16384), ["pieces"] = new BString(new byte[20]) },
    };

    private static BList Strings(params string[] values)
    {
        var list = new BList();
        foreach (var value in values)
        {
            list.Add(new BString(value));
        }

        return list;
    }

    private static BDictionary FileEntry(long length, params string[] path) =>
        new() { ["length"] = new BNumber(length), ["path"] = Strings(path) };

    /// <summary>
    /// Splits on both CRLF and LF and keeps empty entries, so a stray blank line shows up as an
    /// extra element.
    /// </summary>
    private static string[] Lines(string text) => text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

    /// <summary>
    /// Lowercase hex of the SHA-1 over the bencoded info dictionary, in the format the hash box and
    /// the magnet link are expected to use.
    /// </summary>
    private static string Sha1Hex(BDictionary info) =>
        string.Concat(SHA1.Create().ComputeHash(info.EncodeAsBytes()).Select(b => b.ToString("x2")));
}
