using System.Reflection;
using BencodeNET.Objects;
using BencodeNET.Parsing;


namespace SeedGen.Tests;

public class TaskQueueTests
{
    [Fact]
    public async Task StopRequestFinishesTheCurrentRowAndLeavesTheRestWaiting()
    {
        var logger = new ListLogger();
        var service = new StopDuringFirstRowService();
        var queue = new TaskQueueManager(service, logger);
        // The service takes the queue only after both exist, because the queue is built around the
        // service and the service has to ask the queue to stop from inside a running row.
        service.Queue = queue;
        var rows = new[] { new FakeRow("a"), new FakeRow("b"), new FakeRow("c") };

        // Nothing is running yet, so a stop request is refused here rather than left pending for
        // the next run.
        Assert.False(queue.RequestStopAfterCurrent());
        await queue.RunAsync(rows, new TorrentGenerationOptions(), CancellationToken.None);

        Assert.Equal(new[] { "a" }, service.Calls);
        // Both requests are made during the first row. The first is accepted. The second answers
        // false because a stop is already pending and is not counted twice.
        Assert.Equal(new[] { true, false }, service.StopAnswers);
        // Only row "a" ran. The rows after the stop keep the status and 0 progress a FakeRow
        // starts with.
        Assert.Equal(new[] { "完成", "等待中", "等待中" }, rows.Select(r => r.Status));
        Assert.Equal(new[] { 100, 0, 0 }, rows.Select(r => r.Progress));
        Assert.False(queue.IsRunning);
        // The log counts the rows left unrun: 3 rows minus the 1 that ran gives 2.
        Assert.Contains(logger.Lines, l => l.Contains("未执行 2 个"));
    }

    [Fact]
    public async Task FolderWithNoFileFailsAndTheNextRowStillRuns()
    {
        var dir = Path.Combine(Path.GetTempPath(), "seedgen-queue-" + Guid.NewGuid().ToString("N"));
        // An empty subfolder, which the generator refuses with a "contains no files" error.
        var empty = Directory.CreateDirectory(Path.Combine(dir, "empty")).FullName;
        var file = Path.Combine(dir, "file.txt");
        File.WriteAllText(file, "data");
        try
        {
            var logger = new ListLogger();
            var rows = new[] { new FakeRow(empty), new FakeRow(file) };

            await new TaskQueueManager(new TorrentGenerationService(), logger)
                .RunAsync(rows, new TorrentGenerationOptions(), CancellationToken.None);

            // A failed row is marked and the queue moves on to the next row instead of stopping.
            Assert.Equal(new[] { "失败", "完成" }, rows.Select(r => r.Status));
            Assert.Contains(logger.Lines, l => l.Contains(empty) && l.Contains("contains no files"));
            // The default options name no output folder, so the torrent is written beside its
            // source as "file.txt.torrent".
            Assert.True(File.Exists(file + ".torrent"));
            Assert.Contains(logger.Lines, l => l.Contains("成功 1 个，失败 1 个"));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// Through the window: dropped paths become rows (a missing path refused, a repeat listed
    /// once), and 开始生成 turns each row into a torrent of the chosen type, ending 完成 at 100%.
    /// </summary>
    [Theory]
    [InlineData(1, false, true)] // V2
    [InlineData(2, true, true)] // 混合
    public void DroppedRowsBecomeTorrentsOfTheChosenType(int typeIndex, bool hasV1, bool hasV2)
    {
        var dir = Path.Combine(Path.GetTempPath(), "seedgen-form-" + Guid.NewGuid().ToString("N"));
        var folder = Directory.CreateDirectory(Path.Combine(dir, "folder")).FullName;
        File.WriteAllText(Path.Combine(folder, "inner.txt"), "inner");
        var file = Path.Combine(dir, "file.txt");
        File.WriteAllText(file, "file");
        var outDir = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
        // The test replaces this thread's context, so the old one is restored in finally for the
        // tests that run after it.
        var previousContext = SynchronizationContext.Current;
        using var form = new Form1();
        try
        {
            form.Show();
            // Set after Show, because BeginInvoke needs the form's handle to exist. The queue's
            // continuations then come back to this thread through the pump below.
            SynchronizationContext.SetSynchronizationContext(new FormContext(form));
            var grid = Field<DataGridView>(form, "listTasks");
            // The drop holds one path that does not exist and one path twice. Only the file and
            // the folder should become rows, in drop order.
            var drop = new DataObject(DataFormats.FileDrop, new[] { file, Path.Combine(dir, "missing"), folder, file });
            // No real drag can happen in a test, so the private handler is called with the event
            // arguments a drop would carry.
            Invoke(form, "ListTasks_DragDrop", grid, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Field<ComboBox>(form, "comboTorrentType").SelectedIndex = typeIndex;
            Field<TextBox>(form, "txtOutputPath").Text = outDir;

            Field<Button>(form, "btnStart").PerformClick();
            var queue = Field<TaskQueueManager>(form, "taskQueueManager");
            // Without DoEvents the posted continuations never run and IsRunning stays true. The
            // 20-second deadline makes a hang fail the asserts below instead of blocking the run.
            for (var deadline = DateTime.UtcNow.AddSeconds(20); queue.IsRunning && DateTime.UtcNow < deadline;)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
            Assert.Equal(new[] { file, folder }, rows.Select(r => r.Tag));
            Assert.All(rows, r => Assert.Equal("完成", r.Cells[1].Value));
            // The progress number is kept in the cell's Tag as an int, apart from the cell's shown
            // value.
            Assert.All(rows, r => Assert.Equal(100, r.Cells[2].Tag));
            foreach (var name in new[] { "file.txt", "folder" })
            {
                var info = (BDictionary)new BencodeParser().Parse<BDictionary>(Path.Combine(outDir, name + ".torrent"))["info"];
                // "pieces" exists only in v1 info and "file tree" only in v2, so a hybrid torrent
                // has both keys.
                Assert.Equal(hasV1, info.ContainsKey("pieces"));
                Assert.Equal(hasV2, info.ContainsKey("file tree"));
            }
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(previousContext);
            form.Close();
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// These helpers reach private fields and methods by name, so renaming one in Form1 breaks the
    /// tests only at run time.
    /// </summary>
    private static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(target)!;

    private static void Invoke(object target, string name, params object[] args) =>
        target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(target, args);

    /// <summary>
    /// Mono's WindowsFormsSynchronizationContext posts to one control made on whichever thread first
    /// used it, which under xunit need not be this test's; this posts to the form, which this test pumps.
    /// </summary>
    private sealed class FormContext(Control form) : SynchronizationContext
    {
        /// <summary>
        /// Only Post is overridden; Send keeps the base behaviour and runs on the calling thread.
        /// </summary>
        public override void Post(SendOrPostCallback d, object? state) => form.BeginInvoke(d, state);
    }

    /// <summary>
    /// A FakeRow starts as waiting with 0 progress, the state the queue leaves unrun rows in.
    /// </summary>
    internal sealed class FakeRow(string path) : ITaskRow
    {
        public string SourcePath => path;
        public string Status { get; set; } = "等待中";
        public int Progress { get; set; }
    }

    internal sealed class ListLogger : IAppLogger
    {
        public List<string> Lines { get; } = [];
        public void Log(string message) => Lines.Add(message);
    }

    private sealed class StopDuringFirstRowService : ITorrentGenerationService
    {
        public TaskQueueManager? Queue { get; set; }
        public List<string> Calls { get; } = [];
        public List<bool> StopAnswers { get; } = [];

        public Task GenerateAsync(string sourcePath, TorrentGenerationOptions options, IProgress<int>? progress, CancellationToken cancellationToken)
        {
            Calls.Add(sourcePath);
            StopAnswers.Add(Queue!.RequestStopAfterCurrent());
            StopAnswers.Add(Queue.RequestStopAfterCurrent());
            return Task.CompletedTask;
        }
    }
}
