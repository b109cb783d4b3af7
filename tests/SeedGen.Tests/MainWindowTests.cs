namespace SeedGen.Tests;

public class MainWindowTests
{
    [Fact]
    public void WindowOpensWithItsSixTabs()
    {
        using var form = new Form1();
        form.Show();
        Application.DoEvents();

        var tabs = form.Controls.OfType<ReaLTaiizor.Controls.MetroTabControl>().Single();
        Assert.Equal(
            new[] { "制作种子", "批量修改", "磁力生成", "查看编辑", "运行日志", "关于" },
            tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
        form.Close();
    }
}
