using ReaLTaiizor.Controls;
using ReaLTaiizor.Enum.Metro;
using ReaLTaiizor.Manager;

namespace SeedGen;

/// <summary>
/// Applies the dark or light theme: the Metro style on the style manager and the styled controls,
/// and matching colours on the plain Windows Forms containers, grid, tree and boxes that the Metro
/// style does not reach.
/// </summary>
public static class ThemeHelper
{
    private static readonly Color Accent = Color.FromArgb(65, 177, 225);

    /// <summary>
    /// Returns whether the dark theme was applied, which the task grid's cell painting reads.
    /// </summary>
    public static bool ApplyTheme(
        bool dark,
        MetroStyleManager styleManager,
        MetroLabel lblTheme,
        DataGridView listTasks,
        TabPage tabTask,
        TabPage tabTorrentSwitch,
        TabPage tabTorrentMagnet,
        TabPage tabTorrentEditor,
        TabPage tabLog,
        TabPage tabAbout,
        Panel titleBar,
        PictureBox pictureBoxAppIcon,
        Panel panelTasks,
        Panel panelSettings,
        Panel panelTorrentSwitchLeft,
        Panel panelTorrentSwitchRight,
        Panel panelSwitchFilesBorder,
        MetroListBox listSwitchFiles,
        Panel panelTorrentMagnet,
        Panel panelMagnetFilesBorder,
        MetroListBox listMagnetResults,
        Panel panelTorrentEditorTop,
        Panel panelTorrentEditorLeft,
        Panel panelTorrentEditorRight,
        Panel panelTorrentEditorRightInfo,
        MetroTabControl metroTabControlTorrentEditor,
        TreeView treeTorrentEditorStructure,
        MetroTextBox[] textBoxes,
        MetroTabControl metroTabControl,
        Action<Style> applyMetroStyle,
        Action refresh)
    {
        var style = dark ? Style.Dark : Style.Light;
        var back = dark ? Color.FromArgb(30, 30, 30) : Color.White;
        var fore = dark ? Color.FromArgb(220, 220, 220) : Color.FromArgb(30, 30, 30);
        var bar = dark ? Color.FromArgb(30, 30, 30) : Color.FromArgb(240, 240, 240);
        var header = dark ? Color.FromArgb(45, 45, 45) : Color.FromArgb(235, 235, 235);
        var line = dark ? Color.FromArgb(64, 64, 64) : Color.FromArgb(210, 210, 210);
        var border = dark ? Color.FromArgb(110, 110, 110) : Color.FromArgb(190, 190, 190);

        styleManager.Style = style;
        applyMetroStyle(style);

        listTasks.BackgroundColor = back;
        listTasks.GridColor = line;
        listTasks.DefaultCellStyle.BackColor = back;
        listTasks.DefaultCellStyle.ForeColor = fore;
        listTasks.DefaultCellStyle.SelectionBackColor = Accent;
        listTasks.DefaultCellStyle.SelectionForeColor = Color.White;
        listTasks.ColumnHeadersDefaultCellStyle.BackColor = header;
        listTasks.ColumnHeadersDefaultCellStyle.ForeColor = fore;
        listTasks.ColumnHeadersDefaultCellStyle.SelectionBackColor = header;
        listTasks.ColumnHeadersDefaultCellStyle.SelectionForeColor = fore;

        // Labels and switches inside these containers take the theme too, since not all of them
        // go through applyMetroStyle and a switch paints its corners in its own back colour.
        Control[] containers =
        {
            tabTask, tabTorrentSwitch, tabTorrentMagnet, tabTorrentEditor, tabLog, tabAbout,
            panelTasks, panelSettings, panelTorrentSwitchLeft, panelTorrentSwitchRight, panelTorrentMagnet,
            panelTorrentEditorTop, panelTorrentEditorLeft, panelTorrentEditorRight, panelTorrentEditorRightInfo,
        };
        foreach (var container in containers.Concat(metroTabControlTorrentEditor.TabPages.Cast<TabPage>()))
        {
            ApplyColors(container, back, fore, style);
        }

        ApplyColors(titleBar, bar, fore, style);
        pictureBoxAppIcon.BackColor = bar;

        // The border panels show only as the one-pixel frame around their list.
        panelSwitchFilesBorder.BackColor = border;
        panelMagnetFilesBorder.BackColor = border;
        listSwitchFiles.Style = style;
        listMagnetResults.Style = style;

        treeTorrentEditorStructure.BackColor = back;
        treeTorrentEditorStructure.ForeColor = fore;
        treeTorrentEditorStructure.LineColor = border;

        foreach (var textBox in textBoxes)
        {
            textBox.Style = style;
        }

        metroTabControl.Style = style;
        metroTabControlTorrentEditor.Style = style;

        refresh();
        return dark;
    }

    private static void ApplyColors(Control container, Color back, Color fore, Style style)
    {
        container.BackColor = back;
        container.ForeColor = fore;
        foreach (Control child in container.Controls)
        {
            if (child is MetroLabel label)
            {
                label.Style = style;
            }
            else if (child is ToggleSwitch toggle)
            {
                toggle.BackColor = back;
            }
        }
    }
}
