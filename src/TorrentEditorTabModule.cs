using ReaLTaiizor.Controls;

namespace SeedGen;

// Skeleton: issue "The 查看编辑 tab" gives this its work.
public sealed class TorrentEditorTabModule
{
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
    }

    /// <summary>Whether edits have been made since the torrent was opened or saved.</summary>
    public bool HasUnsavedChanges { get; private set; }

    public void Initialize()
    {
    }
}
