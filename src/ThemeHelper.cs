using ReaLTaiizor.Controls;
using ReaLTaiizor.Enum.Metro;
using ReaLTaiizor.Manager;

namespace SeedGen;

// Skeleton: issue "Window, theme and settings" gives this its work.
public static class ThemeHelper
{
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
        styleManager.Style = style;
        applyMetroStyle(style);
        refresh();
        return dark;
    }
}
