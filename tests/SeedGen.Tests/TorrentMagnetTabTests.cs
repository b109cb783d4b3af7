/*
 * Builds the magnet tab module on standalone controls, drops one valid and one broken torrent on
 * its list, and checks that only the valid one becomes an entry while the status counts one
 * failure. The expected info hash is computed here as the SHA-1 of the exact info bytes written
 * into the file.
 */
using System.Security.Cryptography;
using System.Text;
using ReaLTaiizor.Controls;

namespace SeedGen.Tests;

public sealed class TorrentMagnetTabTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "seedgen-magnet-" + Guid.NewGuid().ToString("N"));

    public TorrentMagnetTabTests() => Directory.CreateDirectory(folder);

    public void Dispose() => Directory.Delete(folder, true);

    /// <summary>A list box that lets the test drop files on it as a user would.</summary>
    private sealed class DropListBox : MetroListBox
    {
        /// <summary>
        /// OnDragDrop is protected, so this subclass exposes it to raise a file drop carrying the
        /// given paths.
        /// </summary>
        public void Drop(params string[] paths) =>
            OnDragDrop(new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
    }

    [Fact]
    public void DroppedTorrentsBecomeMagnetsAndUnreadableOnesCountAsFailed()
    {
        const string info = "d6:lengthi5e4:name9:movie.mkv12:piece lengthi16384e6:pieces20:aaaaaaaaaaaaaaaaaaaae";
        string torrent = Path.Combine(folder, "movie.torrent");
        File.WriteAllText(torrent,
            "d8:announce11:http://a/an13:announce-listll11:http://a/anel11:http://b/anee4:info" + info + "e",
            Encoding.ASCII);
        string broken = Path.Combine(folder, "broken.torrent");
        File.WriteAllText(broken, "d4:info");
        string hash;
        using (var sha1 = SHA1.Create())
        {
            // The info string is written into the file unchanged, so hashing its ASCII bytes gives
            // the info hash the module should find.
            hash = string.Concat(sha1.ComputeHash(Encoding.ASCII.GetBytes(info)).Select(b => b.ToString("x2")));
        }

        var list = new DropListBox();
        var status = new MetroLabel();
        new TorrentMagnetTabModule(list, new MetroButton(), new MetroButton(), new MetroButton(), new MetroButton(),
            new MetroButton(), new MetroButton(), new MetroButton(), status).Initialize();
        list.Drop(torrent, broken);

        // Trackers come from the announce-list in tier order, each percent-encoded, and dn comes
        // from the info name.
        Assert.Equal(
            $"movie.torrent  magnet:?xt=urn:btih:{hash}&dn=movie.mkv&tr=http%3A%2F%2Fa%2Fan&tr=http%3A%2F%2Fb%2Fan",
            Assert.Single(list.Items.Cast<string>()));
        Assert.Equal("已添加 1 条，失败 1 条，当前共 1 条", status.Text);
    }
}
