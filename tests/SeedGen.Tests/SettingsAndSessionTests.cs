using ReaLTaiizor.Controls;

namespace SeedGen.Tests;

/// <summary>These tests point XDG_CONFIG_HOME at their own folder; the test classes run one after another.</summary>
public sealed class SettingsAndSessionTests : IDisposable
{
    private readonly string? savedConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    private readonly string configHome = Path.Combine(Path.GetTempPath(), "SeedGen.Tests." + Guid.NewGuid().ToString("N"));

    public SettingsAndSessionTests() => Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", savedConfigHome);
        if (Directory.Exists(configHome)) Directory.Delete(configHome, true);
    }

    private string SeedGenFolder => Path.Combine(configHome, "SeedGen");

    private sealed class SettingsControls
    {
        public readonly MetroTextBox Trackers = new() { Multiline = true };
        public readonly MetroTextBox WebSeeds = new() { Multiline = true };
        public readonly MetroTextBox Comment = new() { Multiline = true };
        public readonly MetroTextBox OutputPath = new();
        public readonly ToggleSwitch Private = new();
        public readonly ToggleSwitch Theme = new() { Checked = true };
        public AppSettingsModule Module => new(Trackers, WebSeeds, Comment, OutputPath, Private, Theme);
    }

    [Fact]
    public void SettingsSavedInOneRunAreLoadedInTheNext()
    {
        var first = new SettingsControls();
        first.Trackers.Text = "udp://one.example:80/announce\r\nhttp://two.example/a\\nb";
        first.WebSeeds.Text = "http://seed.example/files/";
        first.Comment.Text = "第一行\r\n\tsecond = line";
        first.OutputPath.Text = "/tmp/种子 out";
        first.Private.Checked = true;
        first.Theme.Checked = false;
        first.Module.Save();

        var next = new SettingsControls();
        next.Module.Load();

        Assert.Equal(first.Trackers.Text, next.Trackers.Text);
        Assert.Equal(2, next.Trackers.Lines.Length);
        Assert.Equal(first.WebSeeds.Text, next.WebSeeds.Text);
        Assert.Equal(first.Comment.Text, next.Comment.Text);
        Assert.Equal("/tmp/种子 out", next.OutputPath.Text);
        Assert.True(next.Private.Checked);
        Assert.False(next.Theme.Checked);
    }

    [Theory]
    [InlineData("missing")]
    [InlineData("bad values")]
    public void SettingsFileThatCannotBeUsedKeepsTheDesignerValues(string fileState)
    {
        if (fileState == "bad values")
        {
            Directory.CreateDirectory(SeedGenFolder);
            File.WriteAllLines(Path.Combine(SeedGenFolder, "settings.txt"), new[] { "no equals sign", "Private=maybe", "DarkTheme=" });
        }

        var controls = new SettingsControls();
        controls.Trackers.Text = "designer";
        controls.Module.Load();

        Assert.Equal("designer", controls.Trackers.Text);
        Assert.False(controls.Private.Checked);
        Assert.True(controls.Theme.Checked);
    }

    private static DataGridView NewTaskGrid()
    {
        var grid = new DataGridView { AllowUserToAddRows = false };
        grid.Columns.Add("colName", "名称");
        grid.Columns.Add("colStatus", "状态");
        grid.Columns.Add("colProgress", "进度");
        return grid;
    }

    [Fact]
    public void TaskListSavedForRestartComesBackOnce()
    {
        using var grid = NewTaskGrid();
        void AddRow(string path, string status, string progressText, int progress)
        {
            var row = grid.Rows[grid.Rows.Add(Path.GetFileName(path), status, progressText)];
            row.Tag = path;
            row.Cells[2].Tag = progress;
        }
        AddRow("/data/done.iso", "完成", "100%", 100);
        AddRow("/data/odd\\name\twith tab", "等待中", string.Empty, 0);
        new TaskListSessionStateModule(grid).SaveState();

        using var restored = NewTaskGrid();
        new TaskListSessionStateModule(restored).RestoreSavedState();

        Assert.Equal(
            grid.Rows.Cast<DataGridViewRow>().Select(r => (r.Tag, r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value, r.Cells[2].Tag)),
            restored.Rows.Cast<DataGridViewRow>().Select(r => (r.Tag, r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value, r.Cells[2].Tag)));

        using var nextStart = NewTaskGrid();
        new TaskListSessionStateModule(nextStart).RestoreSavedState();
        Assert.Empty(nextStart.Rows.Cast<DataGridViewRow>());
    }
}
