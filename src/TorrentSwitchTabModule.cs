/*
 * Connects a set of WinForms controls, created elsewhere, into a tab that collects .torrent file
 * paths and converts them through TorrentSwitchService into private or public torrents. Paths come
 * in through file and folder dialogs or by dropping onto the list. They are kept as full paths in
 * selectedFiles, while the list box shows only their file names in the same order, so a list index
 * points at the same entry in selectedFiles. The constructor only stores the controls, and
 * Initialize must be called once afterwards to attach handlers and set defaults. A conversion
 * copies the control values into TorrentSwitchOptions and runs the service on a thread-pool
 * thread. Progress comes back through Progress<T>, while isConverting and the disabled controls
 * keep a second run from starting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ReaLTaiizor.Controls;

namespace SeedGen
{
    public sealed class TorrentSwitchTabModule
    {
        private readonly MetroListBox listFiles;
        private readonly MetroButton btnAddFiles;
        private readonly MetroButton btnAddFolder;
        private readonly MetroButton btnRemove;
        private readonly MetroButton btnClear;
        private readonly ToggleSwitch switchOutputToSourceDirectory;
        private readonly MetroTextBox txtOutputPath;
        private readonly MetroButton btnBrowseOutput;
        private readonly MetroComboBox comboTrackerMode;
        private readonly MetroTextBox txtTrackers;
        private readonly ToggleSwitch switchComment;
        private readonly MetroTextBox txtComment;
        private readonly ToggleSwitch switchSource;
        private readonly MetroTextBox txtSource;
        private readonly ToggleSwitch switchPublisher;
        private readonly MetroTextBox txtPublisher;
        private readonly ToggleSwitch switchPublisherUrl;
        private readonly MetroTextBox txtPublisherUrl;
        private readonly MetroButton btnToPrivate;
        private readonly MetroButton btnToPublic;
        private readonly MetroTextBox txtLog;
        private readonly MetroLabel lblStatus;
        private readonly ProgressBar progressBar;

        /// <summary>
        /// Full paths in selection order. After every RefreshList this list matches listFiles.Items
        /// index for index, which RemoveSelected depends on.
        /// </summary>
        private readonly List<string> selectedFiles = new();
        private readonly TorrentSwitchService service = new();

        /// <summary>
        /// Set at the start of a conversion and cleared on both the success path and the exception
        /// path of ConvertAsync. It is exposed read-only so the host can tell whether a run is in
        /// progress.
        /// </summary>
        private bool isConverting;
        public bool IsConverting => isConverting;

        /// <summary>
        /// Every control is required, and a null argument throws ArgumentNullException with its
        /// parameter name, so a partly wired tab fails here rather than on first use. No event
        /// handlers are attached until Initialize runs.
        /// </summary>
        public TorrentSwitchTabModule(
            MetroListBox listFiles,
            MetroButton btnAddFiles,
            MetroButton btnAddFolder,
            MetroButton btnRemove,
            MetroButton btnClear,
            ToggleSwitch switchOutputToSourceDirectory,
            MetroTextBox txtOutputPath,
            MetroButton btnBrowseOutput,
            MetroComboBox comboTrackerMode,
            MetroTextBox txtTrackers,
            ToggleSwitch switchComment,
            MetroTextBox txtComment,
            ToggleSwitch switchSource,
            MetroTextBox txtSource,
            ToggleSwitch switchPublisher,
            MetroTextBox txtPublisher,
            ToggleSwitch switchPublisherUrl,
            MetroTextBox txtPublisherUrl,
            MetroButton btnToPrivate,
            MetroButton btnToPublic,
            MetroTextBox txtLog,
            MetroLabel lblStatus,
            ProgressBar progressBar)
        {
            this.listFiles = listFiles ?? throw new ArgumentNullException(nameof(listFiles));
            this.btnAddFiles = btnAddFiles ?? throw new ArgumentNullException(nameof(btnAddFiles));
            this.btnAddFolder = btnAddFolder ?? throw new ArgumentNullException(nameof(btnAddFolder));
            this.btnRemove = btnRemove ?? throw new ArgumentNullException(nameof(btnRemove));
            this.btnClear = btnClear ?? throw new ArgumentNullException(nameof(btnClear));
            this.switchOutputToSourceDirectory = switchOutputToSourceDirectory ?? throw new ArgumentNullException(nameof(switchOutputToSourceDirectory));
            this.txtOutputPath = txtOutputPath ?? throw new ArgumentNullException(nameof(txtOutputPath));
            this.btnBrowseOutput = btnBrowseOutput ?? throw new ArgumentNullException(nameof(btnBrowseOutput));
            this.comboTrackerMode = comboTrackerMode ?? throw new ArgumentNullException(nameof(comboTrackerMode));
            this.txtTrackers = txtTrackers ?? throw new ArgumentNullException(nameof(txtTrackers));
            this.switchComment = switchComment ?? throw new ArgumentNullException(nameof(switchComment));
            this.txtComment = txtComment ?? throw new ArgumentNullException(nameof(txtComment));
            this.switchSource = switchSource ?? throw new ArgumentNullException(nameof(switchSource));
            this.txtSource = txtSource ?? throw new ArgumentNullException(nameof(txtSource));
            this.switchPublisher = switchPublisher ?? throw new ArgumentNullException(nameof(switchPublisher));
            this.txtPublisher = txtPublisher ?? throw new ArgumentNullException(nameof(txtPublisher));
            this.switchPublisherUrl = switchPublisherUrl ?? throw new ArgumentNullException(nameof(switchPublisherUrl));
            this.txtPublisherUrl = txtPublisherUrl ?? throw new ArgumentNullException(nameof(txtPublisherUrl));
            this.btnToPrivate = btnToPrivate ?? throw new ArgumentNullException(nameof(btnToPrivate));
            this.btnToPublic = btnToPublic ?? throw new ArgumentNullException(nameof(btnToPublic));
            this.txtLog = txtLog ?? throw new ArgumentNullException(nameof(txtLog));
            this.lblStatus = lblStatus ?? throw new ArgumentNullException(nameof(lblStatus));
            this.progressBar = progressBar ?? throw new ArgumentNullException(nameof(progressBar));
        }

        /// <summary>
        /// Each call subscribes every handler again, so calling this twice would make each click
        /// and drop run its action twice.
        /// </summary>
        public void Initialize()
        {
            listFiles.AllowDrop = true;

            listFiles.DragEnter += ListFiles_DragEnter;
            listFiles.DragDrop += ListFiles_DragDrop;

            btnAddFiles.Click += (_, _) => SelectFiles();
            btnAddFolder.Click += (_, _) => SelectFolder();
            btnRemove.Click += (_, _) => RemoveSelected();
            btnClear.Click += (_, _) => ClearAll();

            btnBrowseOutput.Click += (_, _) => BrowseOutputDirectory();

            // A directory dropped onto the output box replaces its text with that directory's
            // path.
            TaskListLayoutHelper.EnableDirectoryDragDrop(txtOutputPath, dir =>
            {
                txtOutputPath.Text = dir;
            });

            switchOutputToSourceDirectory.CheckedChanged += (_, _) => UpdateOutputUi();
            // Called once directly so the enabled and read-only state matches the switch's
            // starting value, because CheckedChanged only reports later changes.
            UpdateOutputUi();

            // Both buttons share ConvertAsync, which catches the service's exceptions itself, so
            // the async void handlers do not let them escape.
            btnToPrivate.Click += async (_, _) => await ConvertAsync(makePrivate: true);
            btnToPublic.Click += async (_, _) => await ConvertAsync(makePrivate: false);

            InitializeContextMenu();

            // Ensure tracker mode default.
            if (comboTrackerMode.Items.Count == 0)
            {
                // The item order matters because ConvertAsync maps index 1 to Replace, index 2 to
                // Append and every other index to None. Items are added only when the combo box
                // has none, so preset items must follow the same order.
                comboTrackerMode.Items.Add("不修改");
                comboTrackerMode.Items.Add("替换");
                comboTrackerMode.Items.Add("附加");
            }

            if (comboTrackerMode.SelectedIndex < 0)
            {
                // Index 0 maps to TrackerUpdateMode.None, so with no choice made the trackers are
                // left alone.
                comboTrackerMode.SelectedIndex = 0;
            }

            lblStatus.Text = "拖入 .torrent 文件或文件夹，或点击按钮添加";
            progressBar.Visible = false;
        }

        private void InitializeContextMenu()
        {
            var contextMenu = new ContextMenuStrip();

            var removeItem = new ToolStripMenuItem("移除选中");
            removeItem.Click += (_, _) => RemoveSelected();
            contextMenu.Items.Add(removeItem);

            var clearItem = new ToolStripMenuItem("清空所有");
            clearItem.Click += (_, _) => ClearAll();
            contextMenu.Items.Add(clearItem);

            listFiles.ContextMenuStrip = contextMenu;
        }

        private void UpdateOutputUi()
        {
            bool outputToSourceDirectory = switchOutputToSourceDirectory.Checked;
            btnBrowseOutput.Enabled = !outputToSourceDirectory;
            txtOutputPath.ReadOnly = outputToSourceDirectory;

            // When output goes next to each source file, the path box becomes read-only. Its
            // highlighted text is cleared, and focus moves to the list if the box held it, so the
            // user is not left in a box they cannot edit.
            if (outputToSourceDirectory)
            {
                TryClearSelection(txtOutputPath);

                if (txtOutputPath.Focused)
                {
                    listFiles.Focus();
                }
            }
        }

        /// <summary>
        /// Clears the text selection through reflection, because the concrete control type is only
        /// known at run time.
        /// </summary>
        private static void TryClearSelection(Control control)
        {
            if (control == null)
            {
                return;
            }

            var type = control.GetType();

            // ReaLTaiizor MetroTextBox 可能内部包了 TextBox/RichTextBox：尝试找其 Select(int,int)
            var selectMethod = type.GetMethod("Select", BindingFlags.Instance | BindingFlags.Public, null, new[] { typeof(int), typeof(int) }, null);
            // This matches only a public instance Select(int, int), like the one TextBoxBase
            // declares, not the parameterless Control.Select(). Calling it with (0, 0) collapses
            // the selection to the start of the text.
            if (selectMethod != null)
            {
                selectMethod.Invoke(control, new object[] { 0, 0 });
                return;
            }

            // 如果内部有可访问的 TextBoxBase（例如字段/属性）就对它兜底清选区
            var innerProp = type
                .GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(p => typeof(TextBoxBase).IsAssignableFrom(p.PropertyType) && p.GetIndexParameters().Length == 0);
            // As a fallback, the code takes the first non-indexed property, of any visibility,
            // whose type is a TextBoxBase and clears that inner box's selection. If there is no
            // such property or it returns null, nothing changes.
            if (innerProp?.GetValue(control) is TextBoxBase tb)
            {
                tb.SelectionLength = 0;
                tb.SelectionStart = 0;
            }
        }

        /// <summary>
        /// The Copy effect is set only when file-drop data is present. Without it the list does not
        /// accept the drop and DragDrop does not fire.
        /// </summary>
        private void ListFiles_DragEnter(object? sender, DragEventArgs? e)
        {
            if (e?.Data != null && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e!.Effect = DragDropEffects.None;
            }
        }

        private void ListFiles_DragDrop(object? sender, DragEventArgs? e)
        {
            if (e?.Data == null)
            {
                return;
            }

            // File-drop data is an array of paths that can mix files and directories. AddPaths
            // sorts them.
            var paths = (string[]?)e.Data.GetData(DataFormats.FileDrop);
            if (paths == null || paths.Length == 0)
            {
                return;
            }

            AddPaths(paths);
        }

        /// <summary>
        /// Unlike a drop, this replaces the whole selection instead of merging into it. When the
        /// "all files" filter is chosen, files of any extension are taken without checking.
        /// </summary>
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
                selectedFiles.Clear();
                selectedFiles.AddRange(dialog.FileNames);
                RefreshList();
                lblStatus.Text = $"已选择 {selectedFiles.Count} 个文件";
            }
        }

        /// <summary>
        /// This also replaces the current selection. It collects .torrent files from the chosen
        /// folder and all its subfolders.
        /// </summary>
        private void SelectFolder()
        {
            using var dialog = new FolderBrowserDialog
            {
                Description = "选择包含 .torrent 的文件夹",
                UseDescriptionForTitle = true
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var files = GetTorrentFilesFromDirectory(dialog.SelectedPath);
                selectedFiles.Clear();
                selectedFiles.AddRange(files);
                RefreshList();
                lblStatus.Text = $"已从文件夹添加 {selectedFiles.Count} 个文件";
            }
        }

        private void BrowseOutputDirectory()
        {
            using var dialog = new FolderBrowserDialog
            {
                Description = "选择转换后的种子文件保存位置",
                UseDescriptionForTitle = true
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtOutputPath.Text = dialog.SelectedPath;
                lblStatus.Text = "输出目录已设置为: " + dialog.SelectedPath;
            }
        }

        private void RemoveSelected()
        {
            int idx = listFiles.SelectedIndex;
            if (idx < 0)
            {
                return;
            }

            // The bounds check keeps a list that has fallen out of sync from causing an
            // out-of-range removal. RefreshList then rebuilds the display from selectedFiles
            // either way.
            if (idx < selectedFiles.Count)
            {
                selectedFiles.RemoveAt(idx);
            }
            RefreshList();
            lblStatus.Text = $"已移除选中项，剩余 {selectedFiles.Count} 个文件";
        }

        private void ClearAll()
        {
            selectedFiles.Clear();
            RefreshList();
            lblStatus.Text = "已清空所有文件";
        }

        /// <summary>
        /// Merges dropped paths into the selection. A directory adds every .torrent file under it,
        /// a file is kept only if its extension is .torrent, and blank paths and other files are
        /// skipped without notice.
        /// </summary>
        private void AddPaths(IEnumerable<string> paths)
        {
            var newFiles = new List<string>();

            foreach (var p in paths.Where(p => !string.IsNullOrWhiteSpace(p)))
            {
                if (Directory.Exists(p))
                {
                    newFiles.AddRange(GetTorrentFilesFromDirectory(p));
                    continue;
                }

                // The comparison ignores case, so "a.TORRENT" is accepted just as "a.torrent" is.
                if (string.Equals(Path.GetExtension(p), ".torrent", StringComparison.OrdinalIgnoreCase))
                {
                    newFiles.Add(p);
                }
            }

            if (newFiles.Count == 0)
            {
                return;
            }

            // Duplicates are found ignoring case, against both the existing entries and earlier
            // items in the same drop. For example, with C:\a.torrent already selected, dropping
            // c:\A.torrent and C:\b.torrent adds only b.torrent, and the count goes from 1 to 2.
            var existing = new HashSet<string>(selectedFiles, StringComparer.OrdinalIgnoreCase);
            foreach (var file in newFiles)
            {
                if (existing.Add(file))
                {
                    selectedFiles.Add(file);
                }
            }

            RefreshList();
            // The first number is how many files were found, duplicates included. In the example
            // above it reads 2 even though only one entry was added.
            lblStatus.Text = $"已添加 {newFiles.Count} 个文件，当前共 {selectedFiles.Count} 个文件";
        }

        /// <summary>
        /// Walks the tree depth-first with an explicit stack instead of recursion, so a deep folder
        /// tree cannot overflow the call stack. Each directory's own files come before those of its
        /// descendants.
        /// </summary>
        private static List<string> GetTorrentFilesFromDirectory(string rootDirectory)
        {
            var results = new List<string>();
            var stack = new Stack<string>();
            stack.Push(rootDirectory);

            while (stack.Count > 0)
            {
                var dir = stack.Pop();

                // If a directory cannot list its files, for example because access is denied, it
                // adds nothing, but the code still tries to descend into its subdirectories below.
                try
                {
                    foreach (var file in Directory.EnumerateFiles(dir, "*.torrent", SearchOption.TopDirectoryOnly))
                    {
                        results.Add(file);
                    }
                }
                catch
                {
                    // ignored
                }

                // A failure while listing subdirectories drops only that branch. The other
                // directories on the stack are still processed.
                try
                {
                    foreach (var sub in Directory.EnumerateDirectories(dir))
                    {
                        stack.Push(sub);
                    }
                }
                catch
                {
                    // ignored
                }
            }

            return results;
        }

        /// <summary>
        /// Rebuilds the list from scratch so each display index matches the same index in
        /// selectedFiles. Only the file name is shown, so files with the same name in different
        /// folders look alike.
        /// </summary>
        private void RefreshList()
        {
            listFiles.Items.Clear();
            foreach (var file in selectedFiles)
            {
                listFiles.Items.Add(Path.GetFileName(file));
            }
        }

        private async Task ConvertAsync(bool makePrivate)
        {
            // This guard ignores a second click while a run is in progress, on top of the buttons
            // being disabled below.
            if (isConverting)
            {
                return;
            }

            if (selectedFiles.Count == 0)
            {
                lblStatus.Text = "请先选择种子文件！";
                return;
            }

            isConverting = true;
            txtLog.Text = string.Empty;
            UpdateUiEnabled(false);
            progressBar.Visible = true;
            progressBar.Value = 0;
            progressBar.Minimum = 0;
            // The initial maximum is the number of selected files. The progress callback can
            // replace it with the Total the service reports.
            progressBar.Maximum = selectedFiles.Count;

            // All control values are read here on the UI thread before Task.Run, because the
            // WinForms controls must not be touched from the worker thread.
            var options = new TorrentSwitchOptions
            {
                MakePrivate = makePrivate,
                OutputToSourceDirectory = switchOutputToSourceDirectory.Checked,
                OutputDirectory = txtOutputPath.Text.Trim(),
                TrackerMode = comboTrackerMode.SelectedIndex switch
                {
                    1 => TrackerUpdateMode.Replace,
                    2 => TrackerUpdateMode.Append,
                    _ => TrackerUpdateMode.None
                },
                TrackersText = txtTrackers.Text,

                ApplyComment = switchComment.Checked,
                Comment = txtComment.Text,
                ApplySource = switchSource.Checked,
                Source = txtSource.Text,
                ApplyPublisher = switchPublisher.Checked,
                Publisher = txtPublisher.Text,
                ApplyPublisherUrl = switchPublisherUrl.Checked,
                PublisherUrl = txtPublisherUrl.Text
            };

            // The Progress object is created on the UI thread, so it captures that thread's
            // synchronization context and its callback can safely update controls. Reports with a
            // Total of 0 are ignored.
            var uiProgress = new Progress<TorrentSwitchProgress>(p =>
            {
                if (p.Total > 0)
                {
                    progressBar.Maximum = p.Total;
                    // Setting Maximum first and clamping Value keeps it within range. For example,
                    // Index 5 with Total 3 shows 3 instead of throwing.
                    progressBar.Value = Math.Min(p.Index, p.Total);
                    lblStatus.Text = $"正在转换: {p.Index}/{p.Total}  {p.CurrentFileName}";
                }
            });

            TorrentSwitchSummary summary;
            try
            {
                // The service runs on a thread-pool thread so the window stays responsive. After
                // the await, the code resumes on the UI thread to write the results.
                summary = await Task.Run(() => service.Convert(selectedFiles, options, uiProgress));
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The UI is restored exactly as on the
                // success path, so the tab stays usable after a failure.
                txtLog.Text = "转换失败: " + ex.Message;
                lblStatus.Text = "转换失败";
                progressBar.Visible = false;
                UpdateUiEnabled(true);
                isConverting = false;
                return;
            }

            txtLog.Text = summary.LogText;
            lblStatus.Text = $"转换完成！成功: {summary.SuccessCount}, 失败: {summary.FailCount}";
            progressBar.Visible = false;
            UpdateUiEnabled(true);
            isConverting = false;
        }

        /// <summary>
        /// The browse button and the path box's read-only state combine the enabled flag with the
        /// switch state. Re-enabling therefore restores what UpdateOutputUi set instead of
        /// unlocking the path box while output goes to source directories.
        /// </summary>
        private void UpdateUiEnabled(bool enabled)
        {
            btnAddFiles.Enabled = enabled;
            btnAddFolder.Enabled = enabled;
            btnRemove.Enabled = enabled;
            btnClear.Enabled = enabled;

            btnBrowseOutput.Enabled = enabled && !switchOutputToSourceDirectory.Checked;
            txtOutputPath.Enabled = enabled;
            txtOutputPath.ReadOnly = !enabled || switchOutputToSourceDirectory.Checked;

            btnToPrivate.Enabled = enabled;
            btnToPublic.Enabled = enabled;

            comboTrackerMode.Enabled = enabled;
            txtTrackers.Enabled = enabled;

            switchOutputToSourceDirectory.Enabled = enabled;

            switchComment.Enabled = enabled;
            txtComment.Enabled = enabled;
            switchSource.Enabled = enabled;
            txtSource.Enabled = enabled;
            switchPublisher.Enabled = enabled;
            txtPublisher.Enabled = enabled;
            switchPublisherUrl.Enabled = enabled;
            txtPublisherUrl.Enabled = enabled;
        }
    }
}
