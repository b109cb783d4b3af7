/*
 * Runs the task tab of the main form. File and folder picks become grid rows, and each row's Tag
 * holds the full path. The start button reads the form's settings into one options object and
 * passes the unfinished rows to the task queue manager. While that run is in progress, the same
 * button asks the manager to stop after the current task.
 */
using System.Windows.Forms;
using ReaLTaiizor.Forms;

namespace SeedGen
{
    public partial class Form1 : ReaLTaiizor.Forms.MetroForm
    {
        /// <summary>
        /// The dialog allows several files at once, and each chosen path goes through AddTask on
        /// its own, so rejected or duplicate paths are skipped one by one.
        /// </summary>
        private void BtnAddFile_Click(object sender, EventArgs e)
        {
            using var dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                foreach (var f in dlg.FileNames)
                    AddTask(f);
            }
        }

        private void BtnAddFolder_Click(object sender, EventArgs e)
        {
            using var dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                AddTask(dlg.SelectedPath);
            }
        }

        /// <summary>
        /// The path is added only if the helper accepts it and no existing row already holds it.
        /// Rows show the last path segment as their name, with status 等待中.
        /// </summary>
        private void AddTask(string path)
        {
            if (!TaskListLayoutHelper.ShouldAcceptTaskPath(path))
            {
                return;
            }

            foreach (DataGridViewRow row in listTasks.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }

                // Both operands are typed as string here, so == compares values ordinally and
                // case-sensitively; the same folder typed in a different case would be added
                // twice.
                if (row.Tag as string == path)
                {
                    return;
                }
            }

            var name = Path.GetFileName(path);
            // GetFileName returns an empty string for a root such as "C:\", so the full path
            // becomes the display name.
            if (string.IsNullOrEmpty(name)) name = path;
            int idx = listTasks.Rows.Add(name, "等待中", string.Empty);
            var newRow = listTasks.Rows[idx];
            newRow.Tag = path;
            // The progress cell starts empty with a Tag of 0.
            newRow.Cells[2].Tag = 0;
        }

        private void BtnRemove_Click(object sender, EventArgs e)
        {
            if (listTasks.SelectedRows.Count > 0)
            {
                // The selection is copied into an array first, because removing rows while
                // enumerating SelectedRows would change that collection underneath the loop.
                var rows = listTasks.SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
                foreach (var row in rows)
                {
                    listTasks.Rows.Remove(row);
                }
            }
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            // This removes every row, finished ones included.
            listTasks.Rows.Clear();
        }

        private void BtnOutputSelect_Click(object sender, EventArgs e)
        {
            using var dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtOutputPath.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// While a run is active, this handler only asks for a stop after the current task and
        /// returns. If the request is accepted, the button stays disabled until the finally block
        /// of the first click's handler re-enables it.
        /// </summary>
        private async void BtnStart_Click(object sender, EventArgs e)
        {
            if (taskQueueManager.IsRunning)
            {
                if (taskQueueManager.RequestStopAfterCurrent())
                {
                    btnStart.Enabled = false;
                    btnStart.Text = "等待当前任务完成...";
                }
                return;
            }

            if (listTasks.Rows.Count == 0)
            {
                logger.Log("没有任务可执行");
                return;
            }

            // The button stays enabled during the run so that a second click can request the stop.
            btnStart.Text = "中止任务";
            btnStart.Enabled = true;
            progressAnimationFrame = 0;
            progressAnimationTimer?.Start();

            try
            {
                string output = txtOutputPath.Text.Trim();
                bool autoPiece = switchAutoPiece.Checked;
                // A value of 0 means automatic sizing, and ParsePieceSize also yields 0 for text
                // it cannot parse.
                long pieceSizeSetting = 0;
                if (!autoPiece)
                {
                    pieceSizeSetting = ParsePieceSize(comboPieceSize.Text);
                }

                var trackers = new List<string>();
                if (!string.IsNullOrWhiteSpace(txtTrackers.Text))
                {
                    // Splitting on both CR and LF with empty entries removed gives one entry per
                    // CRLF line. Entries are not trimmed, so lines holding only spaces stay in the
                    // list.
                    trackers.AddRange(txtTrackers.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                }

                var webSeeds = new List<string>();
                if (!string.IsNullOrWhiteSpace(txtWebSeeds.Text))
                {
                    webSeeds.AddRange(txtWebSeeds.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
                }

                string comment = txtComment.Text;
                bool isPrivate = switchPrivate.Checked;

                // Index 0 is v1, with padding files when alignment is on, and 2 is hybrid. Any
                // other index, 1 (V2) or -1 when nothing is selected, gives v2 only.
                var torrentType = comboTorrentType.SelectedIndex switch
                {
                    0 => switchAlign.Checked ? MonoTorrent.TorrentType.V1OnlyWithPaddingFiles : MonoTorrent.TorrentType.V1Only,
                    2 => MonoTorrent.TorrentType.V1V2Hybrid,
                    _ => MonoTorrent.TorrentType.V2Only
                };

                var options = new TorrentGenerationOptions
                {
                    OutputDirectory = output,
                    AutoPieceSize = autoPiece,
                    PieceSize = pieceSizeSetting,
                    Trackers = trackers,
                    WebSeeds = webSeeds,
                    Comment = comment,
                    IsPrivate = isPrivate,
                    TorrentType = torrentType
                };

                // Any row whose status is not exactly 完成 is included, so failed or stopped rows
                // run again on the next start.
                var taskRows = listTasks.Rows.Cast<DataGridViewRow>()
                    .Where(row =>
                    {
                        if (row.IsNewRow)
                        {
                            return false;
                        }

                        var statusValue = Convert.ToString(row.Cells[1].Value) ?? string.Empty;
                        return !string.Equals(statusValue, "完成", StringComparison.Ordinal);
                    })
                    .Select(row => new DataGridViewTaskRow(listTasks, row))
                    .ToArray();

                // Returning here still runs the finally block, which restores the button and stops
                // the animation timer.
                if (taskRows.Length == 0)
                {
                    logger.Log("没有可执行任务");
                    return;
                }

                // No cancellation token is passed; stopping happens only through
                // RequestStopAfterCurrent.
                await taskQueueManager.RunAsync(taskRows, options, CancellationToken.None);
            }
            catch (Exception ex)
            {
                // Exceptions are logged instead of rethrown; one escaping an async void handler
                // would surface as an unhandled exception.
                logger.Log("任务异常: " + ex.Message);
            }
            finally
            {
                btnStart.Enabled = true;
                btnStart.Text = "开始生成";
                progressAnimationTimer?.Stop();
            }
        }

        /// <summary>
        /// Expects a number and a unit separated by whitespace. For example, "512 KB" gives 512 ×
        /// 1024 = 524288 and "1.5 MB" gives 1572864. Blank text, "Auto", a missing unit or an
        /// unparsable number gives 0.
        /// </summary>
        private long ParsePieceSize(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return 0;
            text = text.Trim();
            if (string.Equals(text, "Auto", StringComparison.OrdinalIgnoreCase)) return 0;
            var parts = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2) return 0;
            if (!double.TryParse(parts[0], out double val)) return 0;
            // The unit is matched by containing K, then M, then G, so any other unit such as "B"
            // keeps a multiplier of 1.
            string unit = parts[1].Trim().ToUpperInvariant();
            long mul = 1;
            if (unit.Contains("K")) mul = 1024;
            else if (unit.Contains("M")) mul = 1024 * 1024;
            else if (unit.Contains("G")) mul = 1024L * 1024 * 1024;
            // Math.Round uses banker's rounding by default before the cast to long.
            return (long)Math.Round(val * mul);
        }

        /// <summary>
        /// Disposes the components container before handing off to the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
