/*
 * Main window that builds its tab pages from designer controls and hands each group of controls to
 * its own module. The constructor's order matters: controls exist first, then tab modules,
 * settings and theme, then modules that depend on earlier ones, and only at the end are event
 * handlers attached. Window messages and lifecycle overrides pass through one WindowEffectsHelper
 * for opacity, dragging and hit testing on the custom title bar. The piece-size combo keeps an
 * "Auto" entry in step with the auto switch and remembers the last manual choice. Closing saves
 * settings and disposes every helper the form created.
 */
using ReaLTaiizor.Controls;
using ReaLTaiizor.Forms;
using ReaLTaiizor.Enum.Metro;
using ReaLTaiizor.Manager;
using System.Reflection;

namespace SeedGen;

public partial class Form1 : MetroForm
{
    /// <summary>
    /// Result of the last ThemeHelper.ApplyTheme call; ListTasks_CellPainting copies it into the
    /// grid drawing helper on every paint.
    /// </summary>
    private bool isDarkTheme;
    /// <summary>
    /// Nullable because the closing handler disposes it and sets it to null; later uses go through
    /// null-conditional calls.
    /// </summary>
    private System.Windows.Forms.Timer? progressAnimationTimer;
    /// <summary>
    /// Frame counter raised on each timer tick and handed to the grid drawing helper to animate
    /// progress cells.
    /// </summary>
    private int progressAnimationFrame;
    /// <summary>
    /// Starts at 6, the same index the constructor selects and the fallback in
    /// SyncPieceSizeUiWithAutoSwitch, so the first switch back from Auto restores index 6.
    /// </summary>
    private int lastManualPieceSizeIndex = 6;
    private readonly IAppLogger logger;
    private readonly ITorrentGenerationService torrentGenerationService;
    private readonly TaskQueueManager taskQueueManager;
    private readonly WindowEffectsHelper windowEffects;
    private readonly TaskGridDrawingHelper taskGridDrawingHelper;
    private readonly TorrentSwitchTabModule torrentSwitchTabModule;
    private readonly TorrentEditorTabModule torrentEditorTabModule;
    private readonly TorrentMagnetTabModule torrentMagnetTabModule;
    private readonly AppSettingsModule appSettingsModule;
    private readonly AppBusyStateModule appBusyStateModule;
    private readonly ThemeRestartModule themeRestartModule;
    private readonly ThemeHintModule themeHintModule;
    private readonly TitleTextSyncModule titleTextSyncModule;
    private readonly TitleBarTitleFitModule titleBarTitleFitModule;
    private readonly TaskbarProgressModule taskbarProgressModule;
    private readonly TaskListContextMenuModule taskListContextMenuModule;
    private readonly TaskListSessionStateModule taskListSessionStateModule;
    private readonly TrayMinimizeModule trayMinimizeModule;
    /// <summary>
    /// Designer container for components; the fields below are the designer-created controls
    /// referenced by the modules and the theme code.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private MetroStyleManager metroStyleManager1;
    private MetroTabControl metroTabControl1;
    private System.Windows.Forms.Panel titleBar;
    private System.Windows.Forms.PictureBox pictureBoxAppIcon;
    private MetroLabel lblTitle;
    private MetroButton btnMinimize;
    private MetroButton btnClose;
    private System.Windows.Forms.TabPage tabTask;
    private System.Windows.Forms.Panel panelTasks;
    private System.Windows.Forms.Panel panelSettings;
    private System.Windows.Forms.DataGridView listTasks;
    private System.Windows.Forms.DataGridViewTextBoxColumn colName;
    private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
    private System.Windows.Forms.DataGridViewTextBoxColumn colProgress;
    private MetroButton btnAddFile;
    private MetroButton btnAddFolder;
    private MetroButton btnRemove;
    private MetroButton btnClear;
    private MetroButton btnStart;
    private MetroLabel lblDragTip;
    private MetroTextBox txtOutputPath;
    private MetroLabel lblOutput;
    private MetroButton btnOutputSelect;
    private MetroLabel metroLabel1;
    private MetroComboBox comboTorrentType;
    private ToggleSwitch switchAutoPiece;
    private MetroComboBox comboPieceSize;
    private MetroLabel metroLabel2;
    private ToggleSwitch switchPrivate;
    private ToggleSwitch switchAlign;
    private MetroLabel metroLabel3;
    private MetroTextBox txtTrackers;
    private MetroLabel metroLabel4;
    private MetroTextBox txtWebSeeds;
    private MetroLabel metroLabel5;
    private MetroTextBox txtComment;
    private ToggleSwitch switchTheme;
    private MetroLabel lblTheme;
    private MetroLabel lblPrivate;
    private MetroLabel lblAlign;
    private System.Windows.Forms.TabPage tabTorrentSwitch;
    private System.Windows.Forms.Panel panelTorrentSwitchLeft;
    private System.Windows.Forms.Panel panelTorrentSwitchRight;
    private System.Windows.Forms.Panel panelSwitchFilesBorder;
    private ArrowCursorMetroListBox listSwitchFiles;
    private MetroLabel lblSwitchDragTip;
    private MetroButton btnSwitchAddFiles;
    private MetroButton btnSwitchAddFolder;
    private MetroButton btnSwitchRemove;
    private MetroButton btnSwitchClear;
    private MetroLabel lblSwitchOutput;
    private MetroTextBox txtSwitchOutputPath;
    private MetroButton btnSwitchBrowseOutput;
    private MetroLabel lblSwitchOutputToSourceDirectory;
    private ToggleSwitch switchSwitchOutputToSourceDirectory;
    private System.Windows.Forms.ProgressBar progressSwitch;
    private MetroLabel lblSwitchStatus;
    private MetroLabel lblSwitchTrackerMode;
    private MetroComboBox comboSwitchTrackerMode;
    private MetroLabel metroLabel7;
    private MetroTextBox txtSwitchTrackers;
    private MetroLabel metroLabel8;
    private ToggleSwitch switchSwitchComment;
    private MetroTextBox txtSwitchComment;
    private MetroLabel metroLabel9;
    private ToggleSwitch switchSwitchSource;
    private MetroTextBox txtSwitchSource;
    private MetroLabel metroLabel10;
    private ToggleSwitch switchSwitchPublisher;
    private MetroTextBox txtSwitchPublisher;
    private MetroLabel metroLabel11;
    private ToggleSwitch switchSwitchPublisherUrl;
    private MetroTextBox txtSwitchPublisherUrl;
    private MetroTextBox txtSwitchLog;
    private MetroLabel metroLabel12;
    private MetroButton btnSwitchToPrivate;
    private MetroButton btnSwitchToPublic;
    private System.Windows.Forms.TabPage tabTorrentMagnet;
    private System.Windows.Forms.Panel panelTorrentMagnet;
    private System.Windows.Forms.Panel panelMagnetFilesBorder;
    private ArrowCursorMetroListBox listMagnetResults;
    private MetroLabel lblMagnetTip;
    private MetroButton btnMagnetAddFiles;
    private MetroButton btnMagnetAddFolder;
    private MetroButton btnMagnetRemove;
    private MetroButton btnMagnetClear;
    private MetroButton btnMagnetCopy;
    private MetroButton btnMagnetCopyAll;
    private MetroButton btnMagnetExport;
    private MetroLabel lblMagnetStatus;
    private System.Windows.Forms.TabPage tabTorrentEditor;
    private System.Windows.Forms.Panel panelTorrentEditorTop;
    private System.Windows.Forms.Panel panelTorrentEditorLeft;
    private System.Windows.Forms.Panel panelTorrentEditorRight;
    private System.Windows.Forms.Panel panelTorrentEditorRightInfo;
    private MetroTextBox txtTorrentEditorPath;
    private MetroButton btnTorrentEditorOpen;
    private MetroButton btnTorrentEditorSave;
    private MetroButton btnTorrentEditorSaveAs;
    private MetroButton btnTorrentEditorCopyHash;
    private MetroButton btnTorrentEditorCopyMagnet;
    private MetroLabel lblTorrentEditorName;
    private MetroTextBox txtTorrentEditorName;
    private MetroLabel lblTorrentEditorTrackers;
    private MetroTextBox txtTorrentEditorTrackers;
    private MetroLabel lblTorrentEditorPrivate;
    private ToggleSwitch switchTorrentEditorPrivate;
    private MetroLabel lblTorrentEditorComment;
    private MetroTextBox txtTorrentEditorComment;
    private MetroLabel lblTorrentEditorSource;
    private MetroTextBox txtTorrentEditorSource;
    private MetroLabel lblTorrentEditorCreatedBy;
    private MetroTextBox txtTorrentEditorCreatedBy;
    private MetroLabel lblTorrentEditorCreationDate;
    private MetroTextBox txtTorrentEditorCreationDate;
    private MetroLabel lblTorrentEditorPublisher;
    private MetroTextBox txtTorrentEditorPublisher;
    private MetroLabel lblTorrentEditorPublisherUrl;
    private MetroTextBox txtTorrentEditorPublisherUrl;
    private MetroLabel lblTorrentEditorInfoHash;
    private MetroTextBox txtTorrentEditorInfoHash;
    private MetroLabel lblTorrentEditorPieceLength;
    private MetroTextBox txtTorrentEditorPieceLength;
    private MetroLabel lblTorrentEditorTotalSize;
    private MetroTextBox txtTorrentEditorTotalSize;
    private MetroLabel lblTorrentEditorFileCount;
    private MetroTextBox txtTorrentEditorFileCount;
    private MetroLabel lblTorrentEditorStatus;
    private MetroTabControl metroTabControlTorrentEditor;
    private System.Windows.Forms.TabPage tabTorrentEditorFiles;
    private MetroTextBox txtTorrentEditorFiles;
    private System.Windows.Forms.TabPage tabTorrentEditorStructure;
    private System.Windows.Forms.TreeView treeTorrentEditorStructure;
    private System.Windows.Forms.TabPage tabTorrentEditorRaw;
    private MetroTextBox txtTorrentEditorRaw;
    private System.Windows.Forms.TabPage tabLog;
    private MetroTextBox txtLog;
    private MetroButton btnClearLog;
    private MetroLabel metroLabel6;
    private MetroLabel lblTray;
    private ToggleSwitch switchTray;
    private System.Windows.Forms.TabPage tabAbout;
    private MetroTextBox txtAbout;
    // 构造函数：初始化界面与交互逻辑
    public Form1()
    {
        // Must run first: every module below takes references to controls that this call creates.
        InitializeComponent();
        // The grid helpers get the task grid before any module that fills or paints it.
        taskGridDrawingHelper = new TaskGridDrawingHelper(listTasks);
        taskListSessionStateModule = new TaskListSessionStateModule(listTasks);
        torrentSwitchTabModule = new TorrentSwitchTabModule(
            listSwitchFiles,
            btnSwitchAddFiles,
            btnSwitchAddFolder,
            btnSwitchRemove,
            btnSwitchClear,
            switchSwitchOutputToSourceDirectory,
            txtSwitchOutputPath,
            btnSwitchBrowseOutput,
            comboSwitchTrackerMode,
            txtSwitchTrackers,
            switchSwitchComment,
            txtSwitchComment,
            switchSwitchSource,
            txtSwitchSource,
            switchSwitchPublisher,
            txtSwitchPublisher,
            switchSwitchPublisherUrl,
            txtSwitchPublisherUrl,
            btnSwitchToPrivate,
            btnSwitchToPublic,
            txtSwitchLog,
            lblSwitchStatus,
            progressSwitch);
        // Each tab module is initialised right after it is constructed, so it works only with its
        // own controls and does not depend on settings or the theme.
        torrentSwitchTabModule.Initialize();
        torrentMagnetTabModule = new TorrentMagnetTabModule(
            listMagnetResults,
            btnMagnetAddFiles,
            btnMagnetAddFolder,
            btnMagnetRemove,
            btnMagnetClear,
            btnMagnetCopy,
            btnMagnetCopyAll,
            btnMagnetExport,
            lblMagnetStatus);
        torrentMagnetTabModule.Initialize();
        torrentEditorTabModule = new TorrentEditorTabModule(
            tabTorrentEditor,
            btnTorrentEditorOpen,
            btnTorrentEditorSave,
            btnTorrentEditorSaveAs,
            btnTorrentEditorCopyHash,
            btnTorrentEditorCopyMagnet,
            txtTorrentEditorPath,
            txtTorrentEditorName,
            txtTorrentEditorTrackers,
            switchTorrentEditorPrivate,
            txtTorrentEditorComment,
            txtTorrentEditorSource,
            txtTorrentEditorCreatedBy,
            txtTorrentEditorCreationDate,
            txtTorrentEditorPublisher,
            txtTorrentEditorPublisherUrl,
            txtTorrentEditorInfoHash,
            txtTorrentEditorPieceLength,
            txtTorrentEditorTotalSize,
            txtTorrentEditorFileCount,
            txtTorrentEditorFiles,
            treeTorrentEditorStructure,
            txtTorrentEditorRaw,
            lblTorrentEditorStatus);
        torrentEditorTabModule.Initialize();

        // Selects the first torrent type only when the designer left nothing selected, so the
        // align check in InitializeEvents reads a real index.
        if (comboTorrentType.Items.Count > 0 && comboTorrentType.SelectedIndex < 0)
        {
            comboTorrentType.SelectedIndex = 0;
        }

        // One helper instance serves the constructor, the lifecycle overrides and WndProc, and is
        // disposed only when the form closes.
        windowEffects = new WindowEffectsHelper();
        windowEffects.DisableFormAnimations(this);
        windowEffects.ForceOpaque(this);
        // Opacity guard begins here and is started again in OnShown.
        windowEffects.StartOpacityGuard(this);

        if (comboPieceSize.Items.Count > 0)
        {
            // Seeds the manual selection at index 6 before any handler is attached, so this
            // assignment triggers no piece-size handler.
            comboPieceSize.SelectedIndex = 6;
        }

        // With the auto switch on, this records index 6 as the last manual choice and moves the
        // selection to the appended "Auto" entry; with it off, index 6 stays selected.
        SyncPieceSizeUiWithAutoSwitch();

        // The logger writes by concatenating each string onto txtLog.Text through the lambda.
        logger = new ControlAppLogger(txtLog, s => txtLog.Text += s);
        torrentGenerationService = new TorrentGenerationService();
        // The queue manager shares the generation service and logger; the taskbar module and the
        // busy-state module both read from it later.
        taskQueueManager = new TaskQueueManager(torrentGenerationService, logger);
        appSettingsModule = new AppSettingsModule(txtTrackers, txtWebSeeds, txtComment, txtOutputPath, switchPrivate, switchTheme);
        // Load receives switchTheme, and UpdateTheme on the next line reads switchTheme.Checked,
        // so the theme has to be applied after this call.
        appSettingsModule.Load(); // Load persisted settings
        UpdateTheme(); // Apply theme based on load semantics
        // Restores the saved task list only after the theme is applied, once the grid has its
        // final look.
        taskListSessionStateModule.RestoreSavedState();
        // Combines the queue manager with the switch and editor modules, which is why those were
        // built first.
        appBusyStateModule = new AppBusyStateModule(taskQueueManager, torrentSwitchTabModule, torrentEditorTabModule);
        // Built from the settings, busy-state and session-state modules, so it must follow all
        // three; its handler is attached only in InitializeEvents, so loading settings above does
        // not trigger it.
        themeRestartModule = new ThemeRestartModule(appSettingsModule, appBusyStateModule, taskListSessionStateModule);
        themeHintModule = new ThemeHintModule(this, switchTheme, lblTheme);
        themeHintModule.Initialize();
        titleTextSyncModule = new TitleTextSyncModule(this, lblTitle);
        titleTextSyncModule.Initialize();
        // The array lists the title-bar controls that share space with the title label.
        titleBarTitleFitModule = new TitleBarTitleFitModule(
            titleBar,
            lblTitle,
            new System.Windows.Forms.Control[] {
            lblTheme,
            switchTheme,
            lblTray,
            switchTray,
            btnMinimize,
            btnClose });
        titleBarTitleFitModule.Initialize();
        taskbarProgressModule = new TaskbarProgressModule(
            this,
            listTasks,
            () => taskQueueManager.IsRunning);
        taskbarProgressModule.Initialize();
        taskListContextMenuModule = new TaskListContextMenuModule(
            listTasks,
            () => BtnRemove_Click(null, EventArgs.Empty),
            () => BtnClear_Click(null, EventArgs.Empty),
            "https://seedtools.example");
        taskListContextMenuModule.Initialize();
        trayMinimizeModule = new TrayMinimizeModule(this, switchTray);
        trayMinimizeModule.Initialize();

        // Events are attached last so that the setup steps above, which set selections and switch
        // states, fire none of these handlers.
        InitializeEvents();
        DisableAnimations();
    }

    /// <summary>
    /// The window-effect calls are repeated at handle creation, load and show, so the settings are
    /// reapplied at each stage.
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        windowEffects.DisableDwmTransitions(this);
        windowEffects.DisableFormAnimations(this);
        windowEffects.ForceOpaque(this);
    }

    protected override void OnLoad(EventArgs e)
    {
        // Called before base.OnLoad so the window is already set up when Load subscribers run.
        windowEffects.DisableDwmTransitions(this);
        windowEffects.DisableFormAnimations(this);
        windowEffects.ForceOpaque(this);
        base.OnLoad(e);
    }

    protected override void OnShown(EventArgs e)
    {
        // base.OnShown is not called here; e is passed to windowEffects.RaiseShownEvent instead,
        // so Shown subscribers depend on that helper.
        windowEffects.DisableDwmTransitions(this);
        windowEffects.ForceOpaque(this);
        windowEffects.StartOpacityGuard(this);
        // BeginInvoke queues one more ForceOpaque to run after the current message has been
        // handled.
        BeginInvoke(new Action(() => windowEffects.ForceOpaque(this)));
        windowEffects.RaiseShownEvent(this, e);
    }



    private void InitializeEvents()
    {
        // 任务列表操作
        btnAddFile.Click += new EventHandler(BtnAddFile_Click);
        btnAddFolder.Click += new EventHandler(BtnAddFolder_Click);
        btnRemove.Click += new EventHandler(BtnRemove_Click);
        btnClear.Click += new EventHandler(BtnClear_Click);
        btnOutputSelect.Click += new EventHandler(BtnOutputSelect_Click);
        btnStart.Click += new EventHandler(BtnStart_Click);

        // Clears the whole log text; a later logger write starts from an empty string.
        btnClearLog.Click += (s, e) => txtLog.Text = "";

        // title & controls
        btnClose.Click += (s, e) => Close();
        btnMinimize.Click += (s, e) => WindowState = FormWindowState.Minimized;
        // The title bar and its label each need a MouseDown handler because WinForms does not pass
        // mouse events from a child control to its parent; only the left button starts a drag.
        titleBar.MouseDown += (_, e) =>
        {
            if (e.Button == MouseButtons.Left)
            {
                windowEffects.BeginDragMove(this);
            }
        };
        lblTitle.MouseDown += (_, e) =>
        {
            if (e.Button == MouseButtons.Left)
            {
                windowEffects.BeginDragMove(this);
            }
        };
        // Toggling the auto switch moves between the "Auto" entry and the remembered manual index.
        switchAutoPiece.CheckedChanged += (c, e) => SyncPieceSizeUiWithAutoSwitch();
        comboPieceSize.SelectedIndexChanged += (_, __) =>
        {
            // Records a choice only when the user could have made it: auto switch off, a real
            // index, and not the "Auto" entry. Selections made while the switch is on are ignored
            // here.
            if (!switchAutoPiece.Checked && comboPieceSize.SelectedIndex >= 0 && !IsAutoPieceSizeSelected())
            {
                lastManualPieceSizeIndex = comboPieceSize.SelectedIndex;
            }
        };
        // 列表控件与拖放
        listTasks.DragEnter += new DragEventHandler(ListTasks_DragEnter);
        listTasks.DragDrop += new DragEventHandler(ListTasks_DragDrop);
    // Column widths are recomputed on every resize and once more at the end of this method for the
    // starting size.
    listTasks.SizeChanged += (_, __) => TaskListLayoutHelper.UpdateTaskColumnsWidth(listTasks);
    listTasks.CellPainting += ListTasks_CellPainting;
    TaskListLayoutHelper.EnableDoubleBuffering(listTasks);
        // The callback writes the dropped directory into the output path box.
        TaskListLayoutHelper.EnableDirectoryDragDrop(txtOutputPath, dir => txtOutputPath.Text = dir);
    // 初始化动画计时器，用于在任务运行时刷新进度动画
    progressAnimationTimer ??= new System.Windows.Forms.Timer { Interval = 50 };
    progressAnimationTimer.Tick += ProgressAnimationTimer_Tick;

        // Theme changes from here on go to the restart module rather than straight to UpdateTheme.
        switchTheme.CheckedChanged += (c, e) => themeRestartModule.HandleThemeChanged();

        Action updateAlignAvailability = () =>
        {
            // Alignment is allowed only for the torrent type at index 0; for any other index it is
            // switched off before being disabled, so a checked value cannot carry over to another
            // type.
            bool isV1 = comboTorrentType.SelectedIndex == 0;
            if (isV1)
            {
                switchAlign.Enabled = true;
            }
            else
            {
                switchAlign.Checked = false;
                switchAlign.Enabled = false;
            }
        };
        comboTorrentType.SelectedIndexChanged += (c, e) => updateAlignAvailability();
        // Runs once now so the switch matches the type selected in the constructor.
        updateAlignAvailability();
    TaskListLayoutHelper.UpdateTaskColumnsWidth(listTasks);


        // 程序退出时自动保存设置
        FormClosing += (_, e) =>
        {
            // If an earlier FormClosing handler cancelled the close, settings are not saved and
            // the helpers stay alive, so the form still works.
            if (e is not null && e.Cancel) return;
            appSettingsModule.Save();
            // Stop, dispose, then null, so no tick arrives after disposal and the null-conditional
            // calls stay valid.
            progressAnimationTimer?.Stop();
            progressAnimationTimer?.Dispose();
            progressAnimationTimer = null;
            taskGridDrawingHelper.Dispose();
            themeHintModule.Dispose();
            titleTextSyncModule.Dispose();
            titleBarTitleFitModule.Dispose();
            taskbarProgressModule.Dispose();
            taskListContextMenuModule.Dispose();
            trayMinimizeModule.Dispose();
            // The window helper is disposed last because WndProc keeps using it until the window
            // is gone.
            windowEffects.Dispose();
        };
    }

    // 动画定时器的回调：在 UI 线程上更新帧计数并通知绘制
    private void ProgressAnimationTimer_Tick(object? sender, EventArgs e)
    {
        // Each tick advances the frame and repaints only the visible progress cells rather than
        // the whole grid.
        progressAnimationFrame++;
        taskGridDrawingHelper.AnimationFrame = progressAnimationFrame;
        taskGridDrawingHelper.InvalidateVisibleProgressCells();
    }



    /// <summary>
    /// Keeps the combo and the auto switch in agreement. For example, with 13 size items "Auto" is
    /// appended at index 13. Switch on with index 6 selected: 6 is stored, the combo is disabled
    /// and index 13 selected. Switch off: the combo is enabled and, because "Auto" is selected,
    /// index 6 is restored.
    /// </summary>
    private void SyncPieceSizeUiWithAutoSwitch()
    {
        // Adds the "Auto" entry if it is missing, so autoIndex is found below.
        EnsureAutoPieceSizeItem();
        int autoIndex = GetAutoPieceSizeIndex();
        if (switchAutoPiece.Checked) {
            // Stores the current selection before it is replaced by "Auto", so switching back can
            // restore it.
            if (comboPieceSize.SelectedIndex >= 0 && comboPieceSize.SelectedIndex != autoIndex)
            {
                lastManualPieceSizeIndex = comboPieceSize.SelectedIndex;
            }
            comboPieceSize.Enabled = false;
            // This assignment fires the SelectedIndexChanged handler, which skips recording
            // because the switch is now on.
            if (autoIndex >= 0) comboPieceSize.SelectedIndex = autoIndex;
        }
        else {
            comboPieceSize.Enabled = true;
            // A manual selection other than "Auto" is left as it is when the switch turns off.
            if (autoIndex >= 0 && comboPieceSize.SelectedIndex == autoIndex)
            {
                int restoreIndex = lastManualPieceSizeIndex;
                // Falls back when the stored index is out of range or points at "Auto"; with 13
                // items the fallback is Math.Min(6, 12) = 6.
                if (restoreIndex < 0 || restoreIndex >= comboPieceSize.Items.Count || restoreIndex == autoIndex)
                {
                    restoreIndex = Math.Min(6, comboPieceSize.Items.Count - 1);
                }
                comboPieceSize.SelectedIndex = restoreIndex;
            }
        }
    }

    /// <summary>
    /// Compares item text case-insensitively, so an existing "auto" or "AUTO" entry counts and
    /// repeated calls never add a duplicate.
    /// </summary>
    private void EnsureAutoPieceSizeItem() {
        foreach (var item in comboPieceSize.Items) {
            if (string.Equals(item?.ToString(), "Auto", StringComparison.OrdinalIgnoreCase)) return;
        }
        comboPieceSize.Items.Add("Auto");
    }

    /// <summary>
    /// Returns the first item whose text matches "Auto" in any case, or -1 when none does; callers
    /// check for -1 before selecting.
    /// </summary>
    private int GetAutoPieceSizeIndex() {
        for (int i = 0; i < comboPieceSize.Items.Count; i++)
        {
            if (string.Equals(comboPieceSize.Items[i]?.ToString(), "Auto", StringComparison.OrdinalIgnoreCase)) return i;
        }
        return -1;
    }

    /// <summary>
    /// A null SelectedItem gives a null string, which does not equal "Auto", so nothing selected
    /// counts as manual.
    /// </summary>
    private bool IsAutoPieceSizeSelected() => string.Equals(comboPieceSize.SelectedItem?.ToString(), "Auto", StringComparison.OrdinalIgnoreCase);

    protected override void WndProc(ref Message m)
    {
        // When the helper handles the show-window message, base.WndProc is skipped and the message
        // goes no further.
        if (windowEffects.TryHandleShowWindow(this, ref m))
        {
            return;
        }

        // The base handler runs first so the helper can adjust its result for the custom title bar
        // and its buttons instead of replacing default hit testing.
        if (m.Msg == WindowEffectsHelper.WM_NCHITTEST)
        {
            base.WndProc(ref m);
            windowEffects.TryAdjustNcHitTest(this, ref m, titleBar, btnClose, btnMinimize);
            return;
        }

        base.WndProc(ref m);
    }

    // 禁用所有动画
    private void DisableAnimations() {
        // 1. 禁用 MetroTabControl 动画（优先使用属性：UseAnimation = false）
        var prop = metroTabControl1.GetType().GetProperty("UseAnimation");
        // The property is set only if it exists, is bool and is writable; otherwise this step is
        // skipped without error.
        if (prop != null && prop.PropertyType == typeof(bool) && prop.CanWrite) {
            prop.SetValue(metroTabControl1, false);
        }

        // 2. 保底：也将动画时长/速度设为 0（该控件通常也暴露了 AnimateTime 和 Speed）
        metroTabControl1.AnimateTime = 0;
        metroTabControl1.Speed = 0;
    }

    private void UpdateTheme()
    {
        // ApplyTheme gets the switch state, the controls to recolour, ApplyMetroStyle as a
        // callback and a Refresh callback; its bool result is kept in isDarkTheme for the grid
        // painter.
        isDarkTheme = ThemeHelper.ApplyTheme(
            switchTheme.Checked,
            metroStyleManager1,
            lblTheme,
            listTasks,
            tabTask,
            tabTorrentSwitch,
            tabTorrentMagnet,
            tabTorrentEditor,
            tabLog,
            tabAbout,
            titleBar,
            pictureBoxAppIcon,
            panelTasks,
            panelSettings,
            panelTorrentSwitchLeft,
            panelTorrentSwitchRight,
            panelSwitchFilesBorder,
            listSwitchFiles,
            panelTorrentMagnet,
            panelMagnetFilesBorder,
            listMagnetResults,
            panelTorrentEditorTop,
            panelTorrentEditorLeft,
            panelTorrentEditorRight,
            panelTorrentEditorRightInfo,
            metroTabControlTorrentEditor,
            treeTorrentEditorStructure,
            new MetroTextBox[] {
            txtOutputPath,
            txtTrackers,
            txtWebSeeds,
            txtComment,
            txtSwitchOutputPath,
            txtSwitchTrackers,
            txtSwitchComment,
            txtSwitchSource,
            txtSwitchPublisher,
            txtSwitchPublisherUrl,
            txtSwitchLog,
            txtTorrentEditorPath,
            txtTorrentEditorName,
            txtTorrentEditorTrackers,
            txtTorrentEditorComment,
            txtTorrentEditorSource,
            txtTorrentEditorCreatedBy,
            txtTorrentEditorCreationDate,
            txtTorrentEditorPublisher,
            txtTorrentEditorPublisherUrl,
            txtTorrentEditorInfoHash,
            txtTorrentEditorPieceLength,
            txtTorrentEditorTotalSize,
            txtTorrentEditorFileCount,
            txtTorrentEditorFiles,
            txtTorrentEditorRaw,
            txtLog,
            txtAbout },
            metroTabControl1,
            ApplyMetroStyle,
            () => Refresh());
    }

    /// <summary>
    /// Sets the style on the form and on each listed Metro control one by one; a Metro control
    /// added to the designer keeps its old style until it is added here.
    /// </summary>
    private void ApplyMetroStyle(ReaLTaiizor.Enum.Metro.Style style)
    {
        Style = style;
        metroTabControl1.Style = style;
        lblTitle.Style = style;
        btnMinimize.Style = style;
        btnClose.Style = style;
        lblDragTip.Style = style;
        lblOutput.Style = style;
        btnOutputSelect.Style = style;
        txtOutputPath.Style = style;
        btnStart.Style = style;
        btnClear.Style = style;
        btnRemove.Style = style;
        btnAddFolder.Style = style;
        btnAddFile.Style = style;
        metroLabel1.Style = style;
        metroLabel2.Style = style;
        metroLabel3.Style = style;
        metroLabel4.Style = style;
        metroLabel5.Style = style;
        comboTorrentType.Style = style;
        comboPieceSize.Style = style;
        txtTrackers.Style = style;
        txtWebSeeds.Style = style;
        txtComment.Style = style;
        lblTheme.Style = style;
        lblTray.Style = style;
        lblPrivate.Style = style;   
        lblAlign.Style = style;
        btnClearLog.Style = style;
        txtLog.Style = style;
        txtAbout.Style = style;
        lblSwitchDragTip.Style = style;
        lblSwitchOutput.Style = style;
        btnSwitchBrowseOutput.Style = style;
        txtSwitchOutputPath.Style = style;
        btnSwitchAddFiles.Style = style;
        btnSwitchAddFolder.Style = style;
        btnSwitchRemove.Style = style;
        btnSwitchClear.Style = style;
        lblSwitchOutputToSourceDirectory.Style = style;
        lblSwitchStatus.Style = style;
        lblSwitchTrackerMode.Style = style;
        comboSwitchTrackerMode.Style = style;
        metroLabel7.Style = style;
        txtSwitchTrackers.Style = style;
        metroLabel8.Style = style;
        txtSwitchComment.Style = style;
        metroLabel9.Style = style;
        txtSwitchSource.Style = style;
        metroLabel10.Style = style;
        txtSwitchPublisher.Style = style;
        metroLabel11.Style = style;
        txtSwitchPublisherUrl.Style = style;
        metroLabel12.Style = style;
        txtSwitchLog.Style = style;
        btnSwitchToPrivate.Style = style;
        btnSwitchToPublic.Style = style;
        lblMagnetTip.Style = style;
        lblMagnetStatus.Style = style;
        btnMagnetAddFiles.Style = style;
        btnMagnetAddFolder.Style = style;
        btnMagnetRemove.Style = style;
        btnMagnetClear.Style = style;
        btnMagnetCopy.Style = style;
        btnMagnetCopyAll.Style = style;
        listMagnetResults.Style = style;
        
    }

    private void ListTasks_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
        // The theme flag is copied on every paint, so the next repaint after UpdateTheme uses the
        // new colours without a separate notification.
        taskGridDrawingHelper.IsDarkTheme = isDarkTheme;
        taskGridDrawingHelper.HandleCellPainting(e);
    }

    private void ListTasks_DragEnter(object? sender, DragEventArgs? e)
    {
        // Only file-drop data gets the copy cursor; any other drag gets None, so a drop is refused
        // before ListTasks_DragDrop runs.
        if (e?.Data is not null && e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.Copy;
        }
        else
        {
            if (e is not null)
            {
                e.Effect = DragDropEffects.None;
            }
        }
    }

    private void ListTasks_DragDrop(object? sender, DragEventArgs? e)
    {
        // Non-file data and a null argument are ignored; each dropped path goes to AddTask in the
        // order the shell supplied, folders and files alike.
        if (e?.Data is not null && e.Data.GetData(DataFormats.FileDrop) is string[] paths)
        {
            foreach (var path in paths)
            {
                AddTask(path);
            }
        }
    }
}
