using System.Globalization;
using System.IO;
using System.Text;
using BencodeNET.Objects;
using BencodeNET.Parsing;
using ReaLTaiizor.Controls;

namespace SeedGen;

/// <summary>
/// Binds the 查看编辑 tab: one torrent at a time is opened, shown in full, edited and saved. The
/// parsed torrent kept here always matches the file last opened or saved, so the hash, the
/// structure and the copied magnet describe that file, not edits still in the boxes.
/// </summary>
public sealed class TorrentEditorTabModule
{
    /// <summary>The creation date is shown in local time in this form, which reads back unchanged.</summary>
    private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

    /// <summary>Decodes strictly, so bytes that are not UTF-8 mark a string as binary.</summary>
    private static readonly Encoding StrictUtf8 = new UTF8Encoding(false, throwOnInvalidBytes: true);

    private readonly TabPage tabPage;
    private readonly MetroButton btnOpen;
    private readonly MetroButton btnSave;
    private readonly MetroButton btnSaveAs;
    private readonly MetroButton btnCopyHash;
    private readonly MetroButton btnCopyMagnet;
    private readonly MetroTextBox txtPath;
    private readonly MetroTextBox txtName;
    private readonly MetroTextBox txtTrackers;
    private readonly ToggleSwitch switchPrivate;
    private readonly MetroTextBox txtComment;
    private readonly MetroTextBox txtSource;
    private readonly MetroTextBox txtCreatedBy;
    private readonly MetroTextBox txtCreationDate;
    private readonly MetroTextBox txtPublisher;
    private readonly MetroTextBox txtPublisherUrl;
    private readonly MetroTextBox txtInfoHash;
    private readonly MetroTextBox txtPieceLength;
    private readonly MetroTextBox txtTotalSize;
    private readonly MetroTextBox txtFileCount;
    private readonly MetroTextBox txtFiles;
    private readonly TreeView treeStructure;
    private readonly MetroTextBox txtRaw;
    private readonly MetroLabel lblStatus;

    private readonly BencodeParser parser = new();

    private BDictionary? torrent;
    private string? torrentPath;
    /// <summary>True while ShowTorrent fills the boxes, so filling them is not taken for an edit.</summary>
    private bool showing;

    public TorrentEditorTabModule(
        TabPage tabPage,
        MetroButton btnOpen,
        MetroButton btnSave,
        MetroButton btnSaveAs,
        MetroButton btnCopyHash,
        MetroButton btnCopyMagnet,
        MetroTextBox txtPath,
        MetroTextBox txtName,
        MetroTextBox txtTrackers,
        ToggleSwitch switchPrivate,
        MetroTextBox txtComment,
        MetroTextBox txtSource,
        MetroTextBox txtCreatedBy,
        MetroTextBox txtCreationDate,
        MetroTextBox txtPublisher,
        MetroTextBox txtPublisherUrl,
        MetroTextBox txtInfoHash,
        MetroTextBox txtPieceLength,
        MetroTextBox txtTotalSize,
        MetroTextBox txtFileCount,
        MetroTextBox txtFiles,
        TreeView treeStructure,
        MetroTextBox txtRaw,
        MetroLabel lblStatus)
    {
        this.tabPage = tabPage ?? throw new ArgumentNullException(nameof(tabPage));
        this.btnOpen = btnOpen ?? throw new ArgumentNullException(nameof(btnOpen));
        this.btnSave = btnSave ?? throw new ArgumentNullException(nameof(btnSave));
        this.btnSaveAs = btnSaveAs ?? throw new ArgumentNullException(nameof(btnSaveAs));
        this.btnCopyHash = btnCopyHash ?? throw new ArgumentNullException(nameof(btnCopyHash));
        this.btnCopyMagnet = btnCopyMagnet ?? throw new ArgumentNullException(nameof(btnCopyMagnet));
        this.txtPath = txtPath ?? throw new ArgumentNullException(nameof(txtPath));
        this.txtName = txtName ?? throw new ArgumentNullException(nameof(txtName));
        this.txtTrackers = txtTrackers ?? throw new ArgumentNullException(nameof(txtTrackers));
        this.switchPrivate = switchPrivate ?? throw new ArgumentNullException(nameof(switchPrivate));
        this.txtComment = txtComment ?? throw new ArgumentNullException(nameof(txtComment));
        this.txtSource = txtSource ?? throw new ArgumentNullException(nameof(txtSource));
        this.txtCreatedBy = txtCreatedBy ?? throw new ArgumentNullException(nameof(txtCreatedBy));
        this.txtCreationDate = txtCreationDate ?? throw new ArgumentNullException(nameof(txtCreationDate));
        this.txtPublisher = txtPublisher ?? throw new ArgumentNullException(nameof(txtPublisher));
        this.txtPublisherUrl = txtPublisherUrl ?? throw new ArgumentNullException(nameof(txtPublisherUrl));
        this.txtInfoHash = txtInfoHash ?? throw new ArgumentNullException(nameof(txtInfoHash));
        this.txtPieceLength = txtPieceLength ?? throw new ArgumentNullException(nameof(txtPieceLength));
        this.txtTotalSize = txtTotalSize ?? throw new ArgumentNullException(nameof(txtTotalSize));
        this.txtFileCount = txtFileCount ?? throw new ArgumentNullException(nameof(txtFileCount));
        this.txtFiles = txtFiles ?? throw new ArgumentNullException(nameof(txtFiles));
        this.treeStructure = treeStructure ?? throw new ArgumentNullException(nameof(treeStructure));
        this.txtRaw = txtRaw ?? throw new ArgumentNullException(nameof(txtRaw));
        this.lblStatus = lblStatus ?? throw new ArgumentNullException(nameof(lblStatus));
    }

    /// <summary>Whether edits have been made since the torrent was opened or saved.</summary>
    public bool HasUnsavedChanges { get; private set; }

    public void Initialize()
    {
        // Drag events do not pass from a control to its parent, so every control on the tab
        // takes the drop, not just the page behind them.
        EnableDrop(tabPage);

        btnOpen.Click += (_, _) => SelectFile();
        btnSave.Click += (_, _) => Save(askForPath: false);
        btnSaveAs.Click += (_, _) => Save(askForPath: true);
        btnCopyHash.Click += (_, _) => CopyHash();
        btnCopyMagnet.Click += (_, _) => CopyMagnet();

        foreach (var box in new[] { txtName, txtTrackers, txtComment, txtSource, txtCreatedBy, txtCreationDate, txtPublisher, txtPublisherUrl })
        {
            box.TextChanged += (_, _) => MarkEdited();
        }

        switchPrivate.CheckedChanged += (_, _) => MarkEdited();
        lblStatus.Text = "打开或拖入一个 .torrent 文件";
    }

    private void EnableDrop(Control control)
    {
        control.AllowDrop = true;
        control.DragEnter += Tab_DragEnter;
        control.DragDrop += Tab_DragDrop;
        foreach (Control child in control.Controls)
        {
            EnableDrop(child);
        }
    }

    private void Tab_DragEnter(object? sender, DragEventArgs e)
    {
        e.Effect = e.Data?.GetDataPresent(DataFormats.FileDrop) == true ? DragDropEffects.Copy : DragDropEffects.None;
    }

    private void Tab_DragDrop(object? sender, DragEventArgs e)
    {
        // Only one torrent is shown at a time, so of several dropped paths the first is opened;
        // whether it is a torrent is left to the parser, which says why when it is not.
        var path = (e.Data?.GetData(DataFormats.FileDrop) as string[])?.FirstOrDefault();
        if (!string.IsNullOrWhiteSpace(path))
        {
            Open(path!);
        }
    }

    private void MarkEdited()
    {
        if (!showing && torrent != null)
        {
            HasUnsavedChanges = true;
        }
    }

    private void SelectFile()
    {
        using var dialog = new OpenFileDialog
        {
            Filter = "Torrent文件 (*.torrent)|*.torrent|所有文件 (*.*)|*.*",
            Title = "打开Torrent文件"
        };

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            Open(dialog.FileName);
        }
    }

    /// <summary>A file that fails to read, or has no info dictionary, leaves the view as it was.</summary>
    private void Open(string path)
    {
        BDictionary root;
        try
        {
            root = parser.Parse<BDictionary>(path);
        }
        catch (BencodeException)
        {
            lblStatus.Text = "不是有效的种子文件（无法解析）";
            return;
        }
        catch (Exception ex)
        {
            lblStatus.Text = "打开失败: " + ex.Message;
            return;
        }

        if (!root.TryGetValue("info", out var infoObj) || infoObj is not BDictionary)
        {
            lblStatus.Text = "不是有效的种子文件（缺少info字典）";
            return;
        }

        torrent = root;
        torrentPath = path;
        ShowTorrent();
        lblStatus.Text = "已打开: " + Path.GetFileName(path);
    }

    private void ShowTorrent()
    {
        var root = torrent!;
        var info = (BDictionary)root["info"];
        var files = GetFiles(info);

        showing = true;
        txtPath.Text = torrentPath;
        txtName.Text = TorrentMagnetTabModule.GetString(info, "name");
        txtTrackers.Text = string.Join(Environment.NewLine, TorrentMagnetTabModule.GetTrackers(root));
        switchPrivate.Checked = info.TryGetValue("private", out var privateObj) && privateObj is BNumber { Value: 1 };
        txtComment.Text = TorrentMagnetTabModule.GetString(root, "comment");
        txtSource.Text = TorrentMagnetTabModule.GetString(root, "source");
        txtCreatedBy.Text = TorrentMagnetTabModule.GetString(root, "created by");
        txtCreationDate.Text = FormatCreationDate(root);
        txtPublisher.Text = TorrentMagnetTabModule.GetString(root, "publisher");
        txtPublisherUrl.Text = TorrentMagnetTabModule.GetString(root, "publisher-url");
        showing = false;
        HasUnsavedChanges = false;

        txtInfoHash.Text = TorrentMagnetTabModule.ComputeInfoHashHex(info).ToLowerInvariant();
        txtPieceLength.Text = info.TryGetValue("piece length", out var pieceObj) && pieceObj is BNumber piece ? FormatSize(piece.Value) : string.Empty;
        txtTotalSize.Text = FormatSize(files.Sum(f => f.Length));
        txtFileCount.Text = files.Count.ToString(CultureInfo.InvariantCulture);
        txtFiles.Text = string.Join(Environment.NewLine, files.Select(f => f.Path + "    " + FormatSize(f.Length)));

        treeStructure.BeginUpdate();
        treeStructure.Nodes.Clear();
        AddNodes(treeStructure.Nodes, root);
        foreach (TreeNode node in treeStructure.Nodes)
        {
            node.Expand();
        }

        treeStructure.EndUpdate();

        // The raw view is the tree written out, two spaces of indent per level.
        var raw = new StringBuilder();
        AppendLines(raw, treeStructure.Nodes, 0);
        txtRaw.Text = raw.ToString();
    }

    private static string FormatCreationDate(BDictionary root)
    {
        if (!root.TryGetValue("creation date", out var dateObj) || dateObj is not BNumber date)
        {
            return string.Empty;
        }

        return DateTimeOffset.FromUnixTimeSeconds(date.Value).LocalDateTime.ToString(DateFormat, CultureInfo.InvariantCulture);
    }

    /// <summary>Blank means no date; otherwise the shown local-time form, or Unix seconds.</summary>
    private static bool TryReadCreationDate(string text, out long? unixSeconds)
    {
        text = text.Trim();
        unixSeconds = null;
        if (text.Length == 0)
        {
            return true;
        }

        if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var seconds))
        {
            unixSeconds = seconds;
            return true;
        }

        if (DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var local))
        {
            unixSeconds = new DateTimeOffset(local).ToUnixTimeSeconds();
            return true;
        }

        return false;
    }

    /// <summary>
    /// The files with their sizes: v1 "length" (one file, named by info name) or "files", else
    /// the v2 "file tree". BEP 47 padding files are left out, as they only align the next file.
    /// </summary>
    private static List<(string Path, long Length)> GetFiles(BDictionary info)
    {
        var files = new List<(string Path, long Length)>();
        if (info.TryGetValue("length", out var lengthObj) && lengthObj is BNumber length)
        {
            files.Add((TorrentMagnetTabModule.GetString(info, "name"), length.Value));
        }
        else if (info.TryGetValue("files", out var filesObj) && filesObj is BList list)
        {
            foreach (var file in list.OfType<BDictionary>())
            {
                if (TorrentMagnetTabModule.GetString(file, "attr").Contains('p'))
                {
                    continue;
                }

                var parts = file.TryGetValue("path", out var pathObj) && pathObj is BList path
                    ? path.OfType<BString>().Select(p => p.ToString())
                    : Enumerable.Empty<string>();
                files.Add((string.Join("/", parts), GetLength(file)));
            }
        }
        else if (info.TryGetValue("file tree", out var treeObj) && treeObj is BDictionary tree)
        {
            AddTreeFiles(tree, string.Empty, files);
        }

        return files;
    }

    /// <summary>In a v2 file tree a file is a dictionary whose empty key holds its length; any other dictionary is a folder.</summary>
    private static void AddTreeFiles(BDictionary folder, string prefix, List<(string Path, long Length)> files)
    {
        foreach (var entry in folder)
        {
            if (entry.Value is not BDictionary child)
            {
                continue;
            }

            var path = prefix + entry.Key;
            if (child.TryGetValue("", out var fileObj) && fileObj is BDictionary file)
            {
                files.Add((path, GetLength(file)));
            }
            else
            {
                AddTreeFiles(child, path + "/", files);
            }
        }
    }

    private static long GetLength(BDictionary file) =>
        file.TryGetValue("length", out var lengthObj) && lengthObj is BNumber length ? length.Value : 0;

    /// <summary>
    /// Sizes use the KB/MB/GB steps of 1024 that the 制作种子 tab's piece sizes use; the exact
    /// bytes are in the structure tree, as the size boxes are too narrow for both.
    /// </summary>
    private static string FormatSize(long bytes)
    {
        if (bytes < 1024)
        {
            return bytes.ToString(CultureInfo.InvariantCulture) + " 字节";
        }

        var units = new[] { "KB", "MB", "GB", "TB" };
        double value = bytes;
        var unit = -1;
        while (value >= 1024 && unit < units.Length - 1)
        {
            value /= 1024;
            unit++;
        }

        return string.Format(CultureInfo.InvariantCulture, "{0:0.##} {1}", value, units[unit]);
    }

    /// <summary>One node per dictionary key or list item, in file order; dictionaries and lists get their items as children.</summary>
    private static void AddNodes(TreeNodeCollection nodes, IBObject value)
    {
        if (value is BDictionary dict)
        {
            foreach (var entry in dict)
            {
                AddNode(nodes, FormatString(entry.Key, quoted: false), entry.Value);
            }
        }
        else if (value is BList list)
        {
            for (var i = 0; i < list.Count; i++)
            {
                AddNode(nodes, $"[{i}]", list[i]);
            }
        }
    }

    private static void AddNode(TreeNodeCollection nodes, string label, IBObject value)
    {
        var text = value switch
        {
            BDictionary dict => $"字典 ({dict.Count} 项)",
            BList list => $"列表 ({list.Count} 项)",
            BNumber number => number.Value.ToString(CultureInfo.InvariantCulture),
            BString str => FormatString(str, quoted: true),
            _ => value.GetType().Name
        };
        var node = nodes.Add(label + ": " + text);
        AddNodes(node.Nodes, value);
    }

    /// <summary>
    /// Text that is valid UTF-8 without control characters (line breaks aside, written as \r
    /// and \n) is shown as text, values in quotes; anything else, such as piece hashes, only by
    /// its length.
    /// </summary>
    private static string FormatString(BString value, bool quoted)
    {
        string text;
        try
        {
            text = StrictUtf8.GetString(value.Value.ToArray());
        }
        catch (DecoderFallbackException)
        {
            return $"<二进制 {value.Length} 字节>";
        }

        if (text.Any(c => char.IsControl(c) && c != '\r' && c != '\n' && c != '\t'))
        {
            return $"<二进制 {value.Length} 字节>";
        }

        text = text.Replace("\r", "\\r").Replace("\n", "\\n");
        // An empty key, as v2 file entries have, is quoted too, so it still shows.
        return quoted || text.Length == 0 ? "\"" + text + "\"" : text;
    }

    private static void AppendLines(StringBuilder raw, TreeNodeCollection nodes, int depth)
    {
        foreach (TreeNode node in nodes)
        {
            raw.Append(' ', depth * 2).AppendLine(node.Text);
            AppendLines(raw, node.Nodes, depth + 1);
        }
    }

    /// <summary>The edits are made on the kept torrent, which is then written.</summary>
    private void Save(bool askForPath)
    {
        if (torrent == null || torrentPath == null)
        {
            lblStatus.Text = "请先打开一个种子文件";
            return;
        }

        // The date is read before the path is asked for, so a bad date is reported first.
        if (!TryReadCreationDate(txtCreationDate.Text, out var creationDate))
        {
            lblStatus.Text = "创建时间无法识别，未保存";
            return;
        }

        var path = torrentPath;
        if (askForPath)
        {
            using var dialog = new SaveFileDialog
            {
                Filter = "Torrent文件 (*.torrent)|*.torrent|所有文件 (*.*)|*.*",
                FileName = Path.GetFileName(torrentPath),
                InitialDirectory = Path.GetDirectoryName(torrentPath),
                Title = "另存为Torrent文件"
            };

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            path = dialog.FileName;
        }

        try
        {
            ApplyEdits(torrent, creationDate, path);
            torrent.EncodeTo(path);
        }
        catch (Exception ex)
        {
            lblStatus.Text = "保存失败: " + ex.Message;
            return;
        }

        torrentPath = path;
        ShowTorrent();
        lblStatus.Text = "已保存: " + path;
    }

    /// <summary>
    /// Name and private go into info, so they change the info hash; the other fields sit at the
    /// top level, where the 批量修改 tab writes them, and a blank box removes its key.
    /// </summary>
    private void ApplyEdits(BDictionary root, long? creationDate, string path)
    {
        var info = (BDictionary)root["info"];
        info["name"] = new BString(txtName.Text.Trim());
        if (switchPrivate.Checked)
        {
            info["private"] = new BNumber(1);
        }
        else
        {
            info.Remove("private");
        }

        // Non-blank trackers are written as the 批量修改 tab's Replace writes them: announce is
        // the first, and announce-list (for two or more) has one tier per line.
        root.Remove("announce");
        root.Remove("announce-list");
        TorrentSwitchService.ApplyTrackers(
            root,
            new TorrentSwitchOptions { TrackerMode = TrackerUpdateMode.Replace, TrackersText = txtTrackers.Text },
            new StringBuilder(),
            showDetailedLog: false,
            path);

        SetOrRemove(root, "comment", txtComment.Text);
        SetOrRemove(root, "source", txtSource.Text);
        SetOrRemove(root, "created by", txtCreatedBy.Text);
        SetOrRemove(root, "publisher", txtPublisher.Text);
        SetOrRemove(root, "publisher-url", txtPublisherUrl.Text);
        if (creationDate.HasValue)
        {
            root["creation date"] = new BNumber(creationDate.Value);
        }
        else
        {
            root.Remove("creation date");
        }
    }

    private static void SetOrRemove(BDictionary dict, string key, string text)
    {
        var value = text.Trim();
        if (value.Length > 0)
        {
            dict[key] = new BString(value);
        }
        else
        {
            dict.Remove(key);
        }
    }

    private void CopyHash()
    {
        if (torrent == null)
        {
            lblStatus.Text = "请先打开一个种子文件";
            return;
        }

        Clipboard.SetText(txtInfoHash.Text);
        lblStatus.Text = "已复制信息哈希";
    }

    private void CopyMagnet()
    {
        if (torrent == null)
        {
            lblStatus.Text = "请先打开一个种子文件";
            return;
        }

        Clipboard.SetText(TorrentMagnetTabModule.BuildMagnet(torrent));
        lblStatus.Text = "已复制磁力链接";
    }
}
