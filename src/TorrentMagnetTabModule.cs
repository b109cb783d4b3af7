/*
 * Turns .torrent files into magnet links on a WinForms tab. Files arrive by drag-drop, a file
 * picker or a folder picker, and all of them go through AddPaths. AddPaths expands folders
 * recursively, skips paths already listed, parses each torrent with BencodeNET and stores a
 * MagnetEntry. The entries and knownPaths collections change together, and the list box is rebuilt
 * from entries after every change, so a list box index always points at the same entry; removing
 * and copying rely on this. Initialize wires the events and must be called once after
 * construction.
 */
using BencodeNET.Objects;
using BencodeNET.Parsing;
using ReaLTaiizor.Controls;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace SeedGen;

public sealed class TorrentMagnetTabModule
{
    private readonly MetroListBox listMagnets;
    private readonly MetroButton btnAddFiles;
    private readonly MetroButton btnAddFolder;
    private readonly MetroButton btnRemove;
    private readonly MetroButton btnClear;
    private readonly MetroButton btnCopy;
    private readonly MetroButton btnCopyAll;
    private readonly MetroButton btnExport;
    private readonly MetroLabel lblStatus;

    private readonly List<MagnetEntry> entries = new();
    /// <summary>
    /// Paths are compared ordinally ignoring case, with no normalisation, so the same file reached
    /// through two different spellings counts as two paths.
    /// </summary>
    private readonly HashSet<string> knownPaths = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// One parser instance is reused for every torrent this module reads.
    /// </summary>
    private readonly BencodeParser parser = new();

    public TorrentMagnetTabModule(
        MetroListBox listMagnets,
        MetroButton btnAddFiles,
        MetroButton btnAddFolder,
        MetroButton btnRemove,
        MetroButton btnClear,
        MetroButton btnCopy,
        MetroButton btnCopyAll,
        MetroButton btnExport,
        MetroLabel lblStatus)
    {
        this.listMagnets = listMagnets ?? throw new ArgumentNullException(nameof(listMagnets));
        this.btnAddFiles = btnAddFiles ?? throw new ArgumentNullException(nameof(btnAddFiles));
        this.btnAddFolder = btnAddFolder ?? throw new ArgumentNullException(nameof(btnAddFolder));
        this.btnRemove = btnRemove ?? throw new ArgumentNullException(nameof(btnRemove));
        this.btnClear = btnClear ?? throw new ArgumentNullException(nameof(btnClear));
        this.btnCopy = btnCopy ?? throw new ArgumentNullException(nameof(btnCopy));
        this.btnCopyAll = btnCopyAll ?? throw new ArgumentNullException(nameof(btnCopyAll));
        this.btnExport = btnExport ?? throw new ArgumentNullException(nameof(btnExport));
        this.lblStatus = lblStatus ?? throw new ArgumentNullException(nameof(lblStatus));
    }

    /// <summary>
    /// Calling this twice subscribes every handler twice, and each click then runs its action
    /// twice.
    /// </summary>
    public void Initialize()
    {
        listMagnets.AllowDrop = true;
        listMagnets.DragEnter += ListMagnets_DragEnter;
        listMagnets.DragDrop += ListMagnets_DragDrop;

        btnAddFiles.Click += (_, _) => SelectFiles();
        btnAddFolder.Click += (_, _) => SelectFolder();
        btnRemove.Click += (_, _) => RemoveSelected();
        btnClear.Click += (_, _) => ClearAll();
        btnCopy.Click += (_, _) => CopySelected();
        btnCopyAll.Click += (_, _) => CopyAll();
        btnExport.Click += (_, _) => ExportToText();

        InitializeContextMenu();
        lblStatus.Text = "拖入 .torrent 文件或文件夹，自动生成磁力链接";
    }

    private void InitializeContextMenu()
    {
        var menu = new ContextMenuStrip();
        var miCopySelected = new ToolStripMenuItem("复制选中");
        miCopySelected.Click += (_, _) => CopySelected();

        var miCopyAll = new ToolStripMenuItem("复制全部");
        miCopyAll.Click += (_, _) => CopyAll();

        var miRemove = new ToolStripMenuItem("移除选中");
        miRemove.Click += (_, _) => RemoveSelected();

        var miExport = new ToolStripMenuItem("导出文本");
        miExport.Click += (_, _) => ExportToText();

        var miClearAll = new ToolStripMenuItem("清空所有");
        miClearAll.Click += (_, _) => ClearAll();

        menu.Items.Add(miCopySelected);
        menu.Items.Add(miCopyAll);
        menu.Items.Add(miRemove);
        menu.Items.Add(miExport);
        menu.Items.Add(miClearAll);
        listMagnets.ContextMenuStrip = menu;
    }

    private void ListMagnets_DragEnter(object? sender, DragEventArgs e)
    {
        // The null-conditional check compared to true treats missing drag data the same as a drag
        // with no files.
        if (e.Data?.GetDataPresent(DataFormats.FileDrop) == true)
        {
            e.Effect = DragDropEffects.Copy;
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    private void ListMagnets_DragDrop(object? sender, DragEventArgs e)
    {
        if (e.Data == null)
        {
            return;
        }

        // FileDrop data is an array of paths and can include folders, which AddPaths expands.
        var dropped = e.Data.GetData(DataFormats.FileDrop) as string[];
        if (dropped == null || dropped.Length == 0)
        {
            return;
        }

        AddPaths(dropped);
    }

    private void SelectFiles()
    {
        using var dialog = new OpenFileDialog
        {
            Filter = "Torrent文件 (*.torrent)|*.torrent|所有文件 (*.*)|*.*",
            Multiselect = true,
            Title = "选择Torrent文件"
        };

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            AddPaths(dialog.FileNames);
        }
    }

    private void SelectFolder()
    {
        using var dialog = new FolderBrowserDialog
        {
            Description = "选择包含 .torrent 的文件夹",
            UseDescriptionForTitle = true
        };

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            // The chosen folder goes through the same recursive search as a dropped folder.
            AddPaths(new[] { dialog.SelectedPath });
        }
    }

    private void RemoveSelected()
    {
        var idx = listMagnets.SelectedIndex;
        // The bounds check also covers no selection, where SelectedIndex is -1.
        if (idx < 0 || idx >= entries.Count)
        {
            lblStatus.Text = "请先选中要移除的磁力";
            return;
        }

        var removed = entries[idx];
        entries.RemoveAt(idx);
        // Removing the path lets the same file be added again later.
        knownPaths.Remove(removed.Path);
        RefreshList();
        lblStatus.Text = $"已移除选中项，剩余 {entries.Count} 条";
    }

    private void ClearAll()
    {
        entries.Clear();
        knownPaths.Clear();
        RefreshList();
        lblStatus.Text = "已清空所有磁力链接";
    }

    private void CopySelected()
    {
        var idx = listMagnets.SelectedIndex;
        if (idx < 0 || idx >= entries.Count)
        {
            lblStatus.Text = "请先选中要复制的磁力";
            return;
        }

        Clipboard.SetText(entries[idx].Magnet);
        lblStatus.Text = "已复制选中磁力";
    }

    private void CopyAll()
    {
        if (entries.Count == 0)
        {
            lblStatus.Text = "没有可复制的磁力";
            return;
        }

        // Magnets are joined one per line, in list order.
        Clipboard.SetText(string.Join(Environment.NewLine, entries.Select(e => e.Magnet)));
        lblStatus.Text = $"已复制全部 {entries.Count} 条磁力";
    }

    private void ExportToText()
    {
        if (entries.Count == 0)
        {
            lblStatus.Text = "没有可导出的磁力";
            return;
        }

        using var dialog = new SaveFileDialog
        {
            Filter = "文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*",
            FileName = "magnets.txt",
            Title = "导出磁力到文本"
        };

        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        try
        {
            var content = string.Join(Environment.NewLine, entries.Select(e => e.Magnet));
            // UTF8Encoding(false) writes the text without a byte-order mark.
            File.WriteAllText(dialog.FileName, content, new UTF8Encoding(false));
            lblStatus.Text = $"已导出 {entries.Count} 条磁力";
        }
        catch (Exception ex)
        {
            lblStatus.Text = "导出失败: " + ex.Message;
        }
    }

    /// <summary>
    /// DisplayText is computed once: the file name, two spaces, then the magnet link, for example
    /// "a.torrent  magnet:?xt=...".
    /// </summary>
    private readonly struct MagnetEntry
    {
        public MagnetEntry(string path, string magnet)
        {
            Path = path;
            Magnet = magnet;
            // Fully qualified, because inside this struct the name Path refers to the property,
            // not System.IO.Path.
            DisplayText = global::System.IO.Path.GetFileName(path) + "  " + magnet;
        }

        public string Path { get; }
        public string Magnet { get; }
        public string DisplayText { get; }
    }

    private void AddPaths(IEnumerable<string> paths)
    {
        var torrentFiles = new List<string>();

        // A directory is searched recursively. Any other path is kept only if its extension is
        // .torrent in any case. Existence is not checked here, so a missing file is counted as
        // failed when it is parsed.
        foreach (var path in paths.Where(p => !string.IsNullOrWhiteSpace(p)))
        {
            if (Directory.Exists(path))
            {
                torrentFiles.AddRange(GetTorrentFilesFromDirectory(path));
                continue;
            }

            if (string.Equals(Path.GetExtension(path), ".torrent", StringComparison.OrdinalIgnoreCase))
            {
                torrentFiles.Add(path);
            }
        }

        // When nothing usable was found, the list stays unchanged and only the status changes.
        if (torrentFiles.Count == 0)
        {
            lblStatus.Text = "未找到可用的 .torrent 文件";
            return;
        }

        var addedCount = 0;
        var failedCount = 0;
        var duplicateCount = 0;
        foreach (var torrentPath in torrentFiles)
        {
            // Add returns false for a path already known, including repeats within the same batch.
            // For example, a file dropped together with its parent folder is added once and
            // counted once as a duplicate.
            if (!knownPaths.Add(torrentPath))
            {
                duplicateCount++;
                continue;
            }

            if (TryBuildMagnet(torrentPath, out var entry))
            {
                entries.Add(entry);
                addedCount++;
            }
            else
            {
                // Forgetting a failed path lets the user retry the same file after correcting it.
                knownPaths.Remove(torrentPath);
                failedCount++;
            }
        }

        RefreshList();
        // The duplicate count appears in the status only when it is nonzero.
        if (duplicateCount > 0)
        {
            lblStatus.Text = $"已添加 {addedCount} 条，失败 {failedCount} 条，重复 {duplicateCount} 条，当前共 {entries.Count} 条";
        }
        else
        {
            lblStatus.Text = $"已添加 {addedCount} 条，失败 {failedCount} 条，当前共 {entries.Count} 条";
        }
    }

    /// <summary>
    /// Any exception from reading, parsing or building the link counts as a failure, and the entry
    /// is returned as default.
    /// </summary>
    private bool TryBuildMagnet(string path, out MagnetEntry entry)
    {
        try
        {
            entry = new MagnetEntry(path, BuildMagnet(parser.Parse<BDictionary>(path)));
            return true;
        }
        catch
        {
            entry = default;
            return false;
        }
    }

    /// <summary>
    /// Builds the magnet link of a parsed torrent; the 查看编辑 tab calls it too, so both tabs give
    /// the same link for the same file.
    /// </summary>
    internal static string BuildMagnet(BDictionary rootDict)
    {
        var infoDict = GetInfoDict(rootDict);
        // The info hash is the SHA-1 of the bencoded info dictionary, as 40 hex characters,
        // lowercased for the link.
        var infoHash = ComputeInfoHashHex(infoDict).ToLowerInvariant();
        var name = GetString(infoDict, "name").Trim();
        var trackers = GetTrackers(rootDict);

        var sb = new StringBuilder();
        sb.Append("magnet:?xt=urn:btih:");
        sb.Append(Uri.EscapeDataString(infoHash));

        // The dn parameter is left out when the name is missing, not a string, or only whitespace.
        if (name.Length > 0)
        {
            sb.Append("&dn=");
            sb.Append(Uri.EscapeDataString(name));
        }

        // Each tracker becomes an escaped tr parameter, in the order GetTrackers returns them.
        foreach (var tracker in trackers)
        {
            sb.Append("&tr=");
            sb.Append(Uri.EscapeDataString(tracker));
        }

        return sb.ToString();
    }

    internal static IEnumerable<string> GetTrackers(BDictionary root)
    {
        var trackers = new List<string>();

        // announce-list takes precedence. When it is present as a list, announce is ignored, even
        // if the list is empty.
        if (root.TryGetValue(new BString("announce-list"), out var announceListObj) &&
            announceListObj is BList announceList)
        {
            foreach (var tierObj in announceList)
            {
                // Tiers that are not lists and items that are not strings are skipped without
                // failing the file.
                if (tierObj is not BList tier)
                {
                    continue;
                }

                foreach (var item in tier)
                {
                    if (item is BString bs)
                    {
                        var value = bs.ToString().Trim();
                        if (value.Length > 0)
                        {
                            trackers.Add(value);
                        }
                    }
                }
            }
        }
        else if (root.TryGetValue(new BString("announce"), out var announceObj) &&
                 announceObj is BString announce)
        {
            var value = announce.ToString().Trim();
            if (value.Length > 0)
            {
                trackers.Add(value);
            }
        }

        // Repeats differing only in case collapse into one, so a tracker listed in several tiers
        // appears once in the link.
        return trackers.Distinct(StringComparer.OrdinalIgnoreCase);
    }

    private static BDictionary GetInfoDict(BDictionary rootDict)
    {
        if (rootDict.TryGetValue(new BString("info"), out var infoObj) && infoObj is BDictionary infoDict)
        {
            return infoDict;
        }

        // A missing or non-dictionary info fails the file; a hash of empty info names no torrent.
        throw new InvalidDataException("缺少info字典");
    }

    /// <summary>
    /// Returns an empty string both when the key is missing and when its value is not a string.
    /// </summary>
    internal static string GetString(BDictionary dict, string key)
    {
        if (!dict.TryGetValue(new BString(key), out var valueObj))
        {
            return string.Empty;
        }

        return valueObj is BString bs ? bs.ToString() : string.Empty;
    }

    internal static string ComputeInfoHashHex(BDictionary info)
    {
        var encoded = info.EncodeAsBytes();
        var hash = SHA1.HashData(encoded);
        return Convert.ToHexString(hash);
    }

    /// <summary>
    /// Walks the tree with an explicit stack instead of recursion. A folder whose files cannot be
    /// listed may still be descended into, because the file and subfolder enumerations have
    /// separate catches. Folders that throw are skipped silently.
    /// </summary>
    private static List<string> GetTorrentFilesFromDirectory(string rootDirectory)
    {
        var results = new List<string>();
        var stack = new Stack<string>();
        stack.Push(rootDirectory);

        while (stack.Count > 0)
        {
            var dir = stack.Pop();
            try
            {
                foreach (var file in Directory.EnumerateFiles(dir, "*.torrent", SearchOption.TopDirectoryOnly))
                {
                    results.Add(file);
                }
            }
            catch
            {
            }

            try
            {
                foreach (var sub in Directory.EnumerateDirectories(dir))
                {
                    stack.Push(sub);
                }
            }
            catch
            {
            }
        }

        return results;
    }

    /// <summary>
    /// Rebuilds the whole list in entries order, which keeps list box indexes aligned with entries.
    /// </summary>
    private void RefreshList()
    {
        listMagnets.Items.Clear();
        foreach (var entry in entries)
        {
            listMagnets.Items.Add(entry.DisplayText);
        }
    }

}
