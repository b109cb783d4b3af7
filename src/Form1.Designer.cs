using ReaLTaiizor.Controls;
using ReaLTaiizor.Forms;

namespace SeedGen
{
    public partial class Form1 : MetroForm
    {
        /// <summary>
        /// Creates every control, sets the title bar, the tab control and the task tab, then hands on
        /// to InitializeComponentPart2, Part3 and Part4, which set the other tabs and resume layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.metroStyleManager1 = new ReaLTaiizor.Manager.MetroStyleManager(this.components);
            this.titleBar = new System.Windows.Forms.Panel();
            this.pictureBoxAppIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new MetroLabel();
            this.lblTheme = new MetroLabel();
            this.switchTheme = new ToggleSwitch();
            this.lblTray = new MetroLabel();
            this.switchTray = new ToggleSwitch();
            this.btnMinimize = new MetroButton();
            this.btnClose = new MetroButton();
            this.metroTabControl1 = new MetroTabControl();
            this.tabTask = new System.Windows.Forms.TabPage();
            this.panelTasks = new System.Windows.Forms.Panel();
            this.lblDragTip = new MetroLabel();
            this.listTasks = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddFile = new MetroButton();
            this.btnAddFolder = new MetroButton();
            this.btnRemove = new MetroButton();
            this.btnClear = new MetroButton();
            this.lblOutput = new MetroLabel();
            this.txtOutputPath = new MetroTextBox();
            this.btnOutputSelect = new MetroButton();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.metroLabel1 = new MetroLabel();
            this.comboTorrentType = new MetroComboBox();
            this.lblPrivate = new MetroLabel();
            this.switchPrivate = new ToggleSwitch();
            this.lblAlign = new MetroLabel();
            this.switchAlign = new ToggleSwitch();
            this.metroLabel2 = new MetroLabel();
            this.comboPieceSize = new MetroComboBox();
            this.metroLabel6 = new MetroLabel();
            this.switchAutoPiece = new ToggleSwitch();
            this.metroLabel3 = new MetroLabel();
            this.txtTrackers = new MetroTextBox();
            this.metroLabel4 = new MetroLabel();
            this.txtWebSeeds = new MetroTextBox();
            this.metroLabel5 = new MetroLabel();
            this.txtComment = new MetroTextBox();
            this.btnStart = new MetroButton();
            this.tabTorrentSwitch = new System.Windows.Forms.TabPage();
            this.panelTorrentSwitchLeft = new System.Windows.Forms.Panel();
            this.lblSwitchDragTip = new MetroLabel();
            this.panelSwitchFilesBorder = new System.Windows.Forms.Panel();
            this.listSwitchFiles = new ArrowCursorMetroListBox();
            this.btnSwitchAddFiles = new MetroButton();
            this.btnSwitchAddFolder = new MetroButton();
            this.btnSwitchRemove = new MetroButton();
            this.btnSwitchClear = new MetroButton();
            this.lblSwitchOutput = new MetroLabel();
            this.txtSwitchOutputPath = new MetroTextBox();
            this.btnSwitchBrowseOutput = new MetroButton();
            this.lblSwitchOutputToSourceDirectory = new MetroLabel();
            this.switchSwitchOutputToSourceDirectory = new ToggleSwitch();
            this.progressSwitch = new System.Windows.Forms.ProgressBar();
            this.lblSwitchStatus = new MetroLabel();
            this.panelTorrentSwitchRight = new System.Windows.Forms.Panel();
            this.btnSwitchToPrivate = new MetroButton();
            this.btnSwitchToPublic = new MetroButton();
            this.lblSwitchTrackerMode = new MetroLabel();
            this.comboSwitchTrackerMode = new MetroComboBox();
            this.metroLabel7 = new MetroLabel();
            this.txtSwitchTrackers = new MetroTextBox();
            this.metroLabel8 = new MetroLabel();
            this.switchSwitchComment = new ToggleSwitch();
            this.txtSwitchComment = new MetroTextBox();
            this.metroLabel9 = new MetroLabel();
            this.switchSwitchSource = new ToggleSwitch();
            this.txtSwitchSource = new MetroTextBox();
            this.metroLabel10 = new MetroLabel();
            this.switchSwitchPublisher = new ToggleSwitch();
            this.txtSwitchPublisher = new MetroTextBox();
            this.metroLabel11 = new MetroLabel();
            this.switchSwitchPublisherUrl = new ToggleSwitch();
            this.txtSwitchPublisherUrl = new MetroTextBox();
            this.metroLabel12 = new MetroLabel();
            this.txtSwitchLog = new MetroTextBox();
            this.tabTorrentMagnet = new System.Windows.Forms.TabPage();
            this.panelTorrentMagnet = new System.Windows.Forms.Panel();
            this.lblMagnetTip = new MetroLabel();
            this.panelMagnetFilesBorder = new System.Windows.Forms.Panel();
            this.listMagnetResults = new ArrowCursorMetroListBox();
            this.btnMagnetAddFiles = new MetroButton();
            this.btnMagnetAddFolder = new MetroButton();
            this.btnMagnetRemove = new MetroButton();
            this.btnMagnetClear = new MetroButton();
            this.btnMagnetCopy = new MetroButton();
            this.btnMagnetCopyAll = new MetroButton();
            this.btnMagnetExport = new MetroButton();
            this.lblMagnetStatus = new MetroLabel();
            this.tabTorrentEditor = new System.Windows.Forms.TabPage();
            this.panelTorrentEditorTop = new System.Windows.Forms.Panel();
            this.txtTorrentEditorPath = new MetroTextBox();
            this.btnTorrentEditorOpen = new MetroButton();
            this.btnTorrentEditorSave = new MetroButton();
            this.btnTorrentEditorSaveAs = new MetroButton();
            this.btnTorrentEditorCopyHash = new MetroButton();
            this.btnTorrentEditorCopyMagnet = new MetroButton();
            this.panelTorrentEditorLeft = new System.Windows.Forms.Panel();
            this.lblTorrentEditorName = new MetroLabel();
            this.txtTorrentEditorName = new MetroTextBox();
            this.lblTorrentEditorTrackers = new MetroLabel();
            this.txtTorrentEditorTrackers = new MetroTextBox();
            this.lblTorrentEditorPrivate = new MetroLabel();
            this.switchTorrentEditorPrivate = new ToggleSwitch();
            this.lblTorrentEditorComment = new MetroLabel();
            this.txtTorrentEditorComment = new MetroTextBox();
            this.lblTorrentEditorSource = new MetroLabel();
            this.txtTorrentEditorSource = new MetroTextBox();
            this.lblTorrentEditorCreatedBy = new MetroLabel();
            this.txtTorrentEditorCreatedBy = new MetroTextBox();
            this.lblTorrentEditorCreationDate = new MetroLabel();
            this.txtTorrentEditorCreationDate = new MetroTextBox();
            this.lblTorrentEditorPublisher = new MetroLabel();
            this.txtTorrentEditorPublisher = new MetroTextBox();
            this.lblTorrentEditorPublisherUrl = new MetroLabel();
            this.txtTorrentEditorPublisherUrl = new MetroTextBox();
            this.panelTorrentEditorRight = new System.Windows.Forms.Panel();
            this.panelTorrentEditorRightInfo = new System.Windows.Forms.Panel();
            this.lblTorrentEditorInfoHash = new MetroLabel();
            this.txtTorrentEditorInfoHash = new MetroTextBox();
            this.lblTorrentEditorPieceLength = new MetroLabel();
            this.txtTorrentEditorPieceLength = new MetroTextBox();
            this.lblTorrentEditorTotalSize = new MetroLabel();
            this.txtTorrentEditorTotalSize = new MetroTextBox();
            this.lblTorrentEditorFileCount = new MetroLabel();
            this.txtTorrentEditorFileCount = new MetroTextBox();
            this.lblTorrentEditorStatus = new MetroLabel();
            this.metroTabControlTorrentEditor = new MetroTabControl();
            this.tabTorrentEditorFiles = new System.Windows.Forms.TabPage();
            this.txtTorrentEditorFiles = new MetroTextBox();
            this.tabTorrentEditorStructure = new System.Windows.Forms.TabPage();
            this.treeTorrentEditorStructure = new System.Windows.Forms.TreeView();
            this.tabTorrentEditorRaw = new System.Windows.Forms.TabPage();
            this.txtTorrentEditorRaw = new MetroTextBox();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.txtLog = new MetroTextBox();
            this.btnClearLog = new MetroButton();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.txtAbout = new MetroTextBox();
            this.titleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAppIcon)).BeginInit();
            this.metroTabControl1.SuspendLayout();
            this.tabTask.SuspendLayout();
            this.panelTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listTasks)).BeginInit();
            this.panelSettings.SuspendLayout();
            this.tabTorrentSwitch.SuspendLayout();
            this.panelTorrentSwitchLeft.SuspendLayout();
            this.panelSwitchFilesBorder.SuspendLayout();
            this.panelTorrentSwitchRight.SuspendLayout();
            this.tabTorrentMagnet.SuspendLayout();
            this.panelTorrentMagnet.SuspendLayout();
            this.panelMagnetFilesBorder.SuspendLayout();
            this.tabTorrentEditor.SuspendLayout();
            this.panelTorrentEditorRight.SuspendLayout();
            this.metroTabControlTorrentEditor.SuspendLayout();
            this.tabTorrentEditorFiles.SuspendLayout();
            this.tabTorrentEditorStructure.SuspendLayout();
            this.tabTorrentEditorRaw.SuspendLayout();
            this.panelTorrentEditorRightInfo.SuspendLayout();
            this.panelTorrentEditorLeft.SuspendLayout();
            this.panelTorrentEditorTop.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.tabAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroStyleManager1
            // 
            this.metroStyleManager1.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            // 
            // titleBar
            // 
            this.titleBar.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.titleBar.Controls.Add(this.btnClose);
            this.titleBar.Controls.Add(this.btnMinimize);
            this.titleBar.Controls.Add(this.switchTray);
            this.titleBar.Controls.Add(this.lblTray);
            this.titleBar.Controls.Add(this.switchTheme);
            this.titleBar.Controls.Add(this.lblTheme);
            this.titleBar.Controls.Add(this.lblTitle);
            this.titleBar.Controls.Add(this.pictureBoxAppIcon);
            this.titleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleBar.Location = new System.Drawing.Point(0, 0);
            this.titleBar.Name = "titleBar";
            this.titleBar.Size = new System.Drawing.Size(1406, 44);
            this.titleBar.TabIndex = 1;
            // 
            // pictureBoxAppIcon
            // 
            this.pictureBoxAppIcon.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.pictureBoxAppIcon.Image = ((System.Drawing.Icon)(resources.GetObject("$this.Icon"))).ToBitmap();
            this.pictureBoxAppIcon.Location = new System.Drawing.Point(10, 8);
            this.pictureBoxAppIcon.Name = "pictureBoxAppIcon";
            this.pictureBoxAppIcon.Size = new System.Drawing.Size(28, 28);
            this.pictureBoxAppIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxAppIcon.TabIndex = 0;
            this.pictureBoxAppIcon.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblTitle.IsDerivedStyle = true;
            this.lblTitle.Location = new System.Drawing.Point(46, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 28);
            this.lblTitle.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblTitle.StyleManager = this.metroStyleManager1;
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "SeedGen";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.ThemeAuthor = "Taiizor";
            this.lblTitle.ThemeName = "MetroDark";
            // 
            // lblTheme
            // 
            this.lblTheme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTheme.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.lblTheme.IsDerivedStyle = true;
            this.lblTheme.Location = new System.Drawing.Point(990, 10);
            this.lblTheme.Name = "lblTheme";
            this.lblTheme.Size = new System.Drawing.Size(80, 24);
            this.lblTheme.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblTheme.StyleManager = this.metroStyleManager1;
            this.lblTheme.TabIndex = 2;
            this.lblTheme.Text = "深色主题";
            this.lblTheme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTheme.ThemeAuthor = "Taiizor";
            this.lblTheme.ThemeName = "MetroDark";
            // 
            // switchTheme
            // 
            this.switchTheme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.switchTheme.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.switchTheme.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.switchTheme.Checked = true;
            this.switchTheme.Location = new System.Drawing.Point(1072, 11);
            this.switchTheme.Name = "switchTheme";
            this.switchTheme.OffBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.switchTheme.OnBackColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.switchTheme.Size = new System.Drawing.Size(58, 22);
            this.switchTheme.TabIndex = 3;
            this.switchTheme.ThumbColor = System.Drawing.Color.White;
            this.switchTheme.ThumbPadding = 2;
            // 
            // lblTray
            // 
            this.lblTray.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTray.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.lblTray.IsDerivedStyle = true;
            this.lblTray.Location = new System.Drawing.Point(1136, 10);
            this.lblTray.Name = "lblTray";
            this.lblTray.Size = new System.Drawing.Size(130, 24);
            this.lblTray.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblTray.StyleManager = this.metroStyleManager1;
            this.lblTray.TabIndex = 4;
            this.lblTray.Text = "最小化到托盘";
            this.lblTray.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTray.ThemeAuthor = "Taiizor";
            this.lblTray.ThemeName = "MetroDark";
            // 
            // switchTray
            // 
            this.switchTray.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.switchTray.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.switchTray.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.switchTray.Checked = false;
            this.switchTray.Location = new System.Drawing.Point(1268, 11);
            this.switchTray.Name = "switchTray";
            this.switchTray.OffBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.switchTray.OnBackColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.switchTray.Size = new System.Drawing.Size(58, 22);
            this.switchTray.TabIndex = 5;
            this.switchTray.ThumbColor = System.Drawing.Color.White;
            this.switchTray.ThumbPadding = 2;
            // 
            // btnMinimize
            // 
            this.btnMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimize.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMinimize.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMinimize.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnMinimize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btnMinimize.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMinimize.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMinimize.HoverTextColor = System.Drawing.Color.White;
            this.btnMinimize.IsDerivedStyle = true;
            this.btnMinimize.Location = new System.Drawing.Point(1332, 6);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMinimize.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMinimize.NormalTextColor = System.Drawing.Color.White;
            this.btnMinimize.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMinimize.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMinimize.PressTextColor = System.Drawing.Color.White;
            this.btnMinimize.Size = new System.Drawing.Size(34, 32);
            this.btnMinimize.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnMinimize.StyleManager = this.metroStyleManager1;
            this.btnMinimize.TabIndex = 6;
            this.btnMinimize.Text = "—";
            this.btnMinimize.ThemeAuthor = "Taiizor";
            this.btnMinimize.ThemeName = "MetroDark";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnClose.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnClose.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btnClose.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnClose.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnClose.HoverTextColor = System.Drawing.Color.White;
            this.btnClose.IsDerivedStyle = true;
            this.btnClose.Location = new System.Drawing.Point(1368, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnClose.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnClose.NormalTextColor = System.Drawing.Color.White;
            this.btnClose.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnClose.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnClose.PressTextColor = System.Drawing.Color.White;
            this.btnClose.Size = new System.Drawing.Size(34, 32);
            this.btnClose.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnClose.StyleManager = this.metroStyleManager1;
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "×";
            this.btnClose.ThemeAuthor = "Taiizor";
            this.btnClose.ThemeName = "MetroDark";
            // 
            // metroTabControl1
            // 
            this.metroTabControl1.AnimateEasingType = ReaLTaiizor.Enum.Metro.EasingType.CircEaseIn;
            this.metroTabControl1.AnimateTime = 0;
            this.metroTabControl1.BackgroundColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.metroTabControl1.Controls.Add(this.tabTask);
            this.metroTabControl1.Controls.Add(this.tabTorrentSwitch);
            this.metroTabControl1.Controls.Add(this.tabTorrentMagnet);
            this.metroTabControl1.Controls.Add(this.tabTorrentEditor);
            this.metroTabControl1.Controls.Add(this.tabLog);
            this.metroTabControl1.Controls.Add(this.tabAbout);
            this.metroTabControl1.ControlsVisible = true;
            this.metroTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTabControl1.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.metroTabControl1.IsDerivedStyle = true;
            this.metroTabControl1.ItemSize = new System.Drawing.Size(120, 38);
            this.metroTabControl1.Location = new System.Drawing.Point(0, 44);
            this.metroTabControl1.MCursor = System.Windows.Forms.Cursors.Hand;
            this.metroTabControl1.Name = "metroTabControl1";
            this.metroTabControl1.SelectedIndex = 0;
            this.metroTabControl1.SelectedTextColor = System.Drawing.Color.White;
            this.metroTabControl1.Size = new System.Drawing.Size(1406, 870);
            this.metroTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.metroTabControl1.Speed = 100;
            this.metroTabControl1.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.metroTabControl1.StyleManager = this.metroStyleManager1;
            this.metroTabControl1.TabIndex = 0;
            this.metroTabControl1.ThemeAuthor = "Taiizor";
            this.metroTabControl1.ThemeName = "MetroDark";
            this.metroTabControl1.UnselectedTextColor = System.Drawing.Color.Gray;
            // 
            // tabTask
            // 
            this.tabTask.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.tabTask.Controls.Add(this.panelTasks);
            this.tabTask.Controls.Add(this.panelSettings);
            this.tabTask.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabTask.Location = new System.Drawing.Point(4, 42);
            this.tabTask.Name = "tabTask";
            this.tabTask.Size = new System.Drawing.Size(1398, 824);
            this.tabTask.TabIndex = 0;
            this.tabTask.Text = "制作种子";
            // 
            // panelTasks
            // 
            this.panelTasks.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.panelTasks.Controls.Add(this.btnOutputSelect);
            this.panelTasks.Controls.Add(this.txtOutputPath);
            this.panelTasks.Controls.Add(this.lblOutput);
            this.panelTasks.Controls.Add(this.btnClear);
            this.panelTasks.Controls.Add(this.btnRemove);
            this.panelTasks.Controls.Add(this.btnAddFolder);
            this.panelTasks.Controls.Add(this.btnAddFile);
            this.panelTasks.Controls.Add(this.listTasks);
            this.panelTasks.Controls.Add(this.lblDragTip);
            this.panelTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTasks.Location = new System.Drawing.Point(0, 0);
            this.panelTasks.Name = "panelTasks";
            this.panelTasks.Size = new System.Drawing.Size(898, 824);
            this.panelTasks.TabIndex = 0;
            // 
            // lblDragTip
            // 
            this.lblDragTip.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblDragTip.IsDerivedStyle = true;
            this.lblDragTip.Location = new System.Drawing.Point(16, 16);
            this.lblDragTip.Name = "lblDragTip";
            this.lblDragTip.Size = new System.Drawing.Size(725, 29);
            this.lblDragTip.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblDragTip.StyleManager = this.metroStyleManager1;
            this.lblDragTip.TabIndex = 0;
            this.lblDragTip.Text = "拖拽文件或文件夹到此处，每一项生成一个种子";
            this.lblDragTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDragTip.ThemeAuthor = "Taiizor";
            this.lblDragTip.ThemeName = "MetroDark";
            // 
            // listTasks
            // 
            this.listTasks.AllowDrop = true;
            this.listTasks.AllowUserToAddRows = false;
            this.listTasks.AllowUserToDeleteRows = false;
            this.listTasks.AllowUserToResizeRows = false;
            this.listTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listTasks.BackgroundColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.listTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listTasks.ColumnHeadersHeight = 32;
            this.listTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.listTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colStatus,
            this.colProgress});
            this.listTasks.EnableHeadersVisualStyles = false;
            this.listTasks.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.listTasks.Location = new System.Drawing.Point(16, 50);
            this.listTasks.Name = "listTasks";
            this.listTasks.ReadOnly = true;
            this.listTasks.RowHeadersVisible = false;
            this.listTasks.RowTemplate.Height = 28;
            this.listTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.listTasks.Size = new System.Drawing.Size(876, 564);
            this.listTasks.TabIndex = 1;
            // 
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 476;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStatus.Width = 160;
            // 
            // colProgress
            // 
            this.colProgress.HeaderText = "进度";
            this.colProgress.Name = "colProgress";
            this.colProgress.ReadOnly = true;
            this.colProgress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colProgress.Width = 240;
            // 
            // btnAddFile
            // 
            this.btnAddFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddFile.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnAddFile.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnAddFile.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnAddFile.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnAddFile.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnAddFile.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnAddFile.HoverTextColor = System.Drawing.Color.White;
            this.btnAddFile.IsDerivedStyle = true;
            this.btnAddFile.Location = new System.Drawing.Point(16, 627);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnAddFile.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnAddFile.NormalTextColor = System.Drawing.Color.White;
            this.btnAddFile.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnAddFile.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnAddFile.PressTextColor = System.Drawing.Color.White;
            this.btnAddFile.Size = new System.Drawing.Size(99, 40);
            this.btnAddFile.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnAddFile.StyleManager = this.metroStyleManager1;
            this.btnAddFile.TabIndex = 2;
            this.btnAddFile.Text = "添加文件";
            this.btnAddFile.ThemeAuthor = "Taiizor";
            this.btnAddFile.ThemeName = "MetroDark";
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddFolder.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnAddFolder.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnAddFolder.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnAddFolder.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnAddFolder.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnAddFolder.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnAddFolder.HoverTextColor = System.Drawing.Color.White;
            this.btnAddFolder.IsDerivedStyle = true;
            this.btnAddFolder.Location = new System.Drawing.Point(121, 627);
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnAddFolder.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnAddFolder.NormalTextColor = System.Drawing.Color.White;
            this.btnAddFolder.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnAddFolder.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnAddFolder.PressTextColor = System.Drawing.Color.White;
            this.btnAddFolder.Size = new System.Drawing.Size(117, 40);
            this.btnAddFolder.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnAddFolder.StyleManager = this.metroStyleManager1;
            this.btnAddFolder.TabIndex = 3;
            this.btnAddFolder.Text = "添加文件夹";
            this.btnAddFolder.ThemeAuthor = "Taiizor";
            this.btnAddFolder.ThemeName = "MetroDark";
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemove.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnRemove.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnRemove.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnRemove.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnRemove.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnRemove.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnRemove.HoverTextColor = System.Drawing.Color.White;
            this.btnRemove.IsDerivedStyle = true;
            this.btnRemove.Location = new System.Drawing.Point(244, 627);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnRemove.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnRemove.NormalTextColor = System.Drawing.Color.White;
            this.btnRemove.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnRemove.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnRemove.PressTextColor = System.Drawing.Color.White;
            this.btnRemove.Size = new System.Drawing.Size(100, 40);
            this.btnRemove.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnRemove.StyleManager = this.metroStyleManager1;
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "移除选中";
            this.btnRemove.ThemeAuthor = "Taiizor";
            this.btnRemove.ThemeName = "MetroDark";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnClear.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnClear.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnClear.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnClear.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnClear.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnClear.HoverTextColor = System.Drawing.Color.White;
            this.btnClear.IsDerivedStyle = true;
            this.btnClear.Location = new System.Drawing.Point(350, 627);
            this.btnClear.Name = "btnClear";
            this.btnClear.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnClear.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnClear.NormalTextColor = System.Drawing.Color.White;
            this.btnClear.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnClear.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnClear.PressTextColor = System.Drawing.Color.White;
            this.btnClear.Size = new System.Drawing.Size(100, 40);
            this.btnClear.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnClear.StyleManager = this.metroStyleManager1;
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "清空列表";
            this.btnClear.ThemeAuthor = "Taiizor";
            this.btnClear.ThemeName = "MetroDark";
            // 
            // lblOutput
            // 
            this.lblOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOutput.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblOutput.IsDerivedStyle = true;
            this.lblOutput.Location = new System.Drawing.Point(16, 688);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(95, 29);
            this.lblOutput.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblOutput.StyleManager = this.metroStyleManager1;
            this.lblOutput.TabIndex = 6;
            this.lblOutput.Text = "输出目录";
            this.lblOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOutput.ThemeAuthor = "Taiizor";
            this.lblOutput.ThemeName = "MetroDark";
            // 
            // txtOutputPath
            // 
            this.txtOutputPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutputPath.AutoCompleteCustomSource = null;
            this.txtOutputPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtOutputPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtOutputPath.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.txtOutputPath.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtOutputPath.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtOutputPath.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtOutputPath.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtOutputPath.HoverColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.txtOutputPath.Image = null;
            this.txtOutputPath.IsDerivedStyle = true;
            this.txtOutputPath.Lines = null;
            this.txtOutputPath.Location = new System.Drawing.Point(109, 683);
            this.txtOutputPath.MaxLength = 32767;
            this.txtOutputPath.Multiline = false;
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.ReadOnly = false;
            this.txtOutputPath.Size = new System.Drawing.Size(621, 38);
            this.txtOutputPath.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.txtOutputPath.StyleManager = this.metroStyleManager1;
            this.txtOutputPath.TabIndex = 7;
            this.txtOutputPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOutputPath.ThemeAuthor = "Taiizor";
            this.txtOutputPath.ThemeName = "MetroDark";
            this.txtOutputPath.UseSystemPasswordChar = false;
            this.txtOutputPath.WatermarkText = "留空则保存在源文件旁";
            // 
            // btnOutputSelect
            // 
            this.btnOutputSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutputSelect.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnOutputSelect.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnOutputSelect.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnOutputSelect.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.btnOutputSelect.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnOutputSelect.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnOutputSelect.HoverTextColor = System.Drawing.Color.White;
            this.btnOutputSelect.IsDerivedStyle = true;
            this.btnOutputSelect.Location = new System.Drawing.Point(742, 683);
            this.btnOutputSelect.Name = "btnOutputSelect";
            this.btnOutputSelect.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnOutputSelect.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnOutputSelect.NormalTextColor = System.Drawing.Color.White;
            this.btnOutputSelect.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnOutputSelect.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnOutputSelect.PressTextColor = System.Drawing.Color.White;
            this.btnOutputSelect.Size = new System.Drawing.Size(150, 38);
            this.btnOutputSelect.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnOutputSelect.StyleManager = this.metroStyleManager1;
            this.btnOutputSelect.TabIndex = 8;
            this.btnOutputSelect.Text = "浏览...";
            this.btnOutputSelect.ThemeAuthor = "Taiizor";
            this.btnOutputSelect.ThemeName = "MetroDark";
            // 
            // panelSettings
            // 
            this.panelSettings.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.panelSettings.Controls.Add(this.btnStart);
            this.panelSettings.Controls.Add(this.txtComment);
            this.panelSettings.Controls.Add(this.metroLabel5);
            this.panelSettings.Controls.Add(this.txtWebSeeds);
            this.panelSettings.Controls.Add(this.metroLabel4);
            this.panelSettings.Controls.Add(this.txtTrackers);
            this.panelSettings.Controls.Add(this.metroLabel3);
            this.panelSettings.Controls.Add(this.switchAutoPiece);
            this.panelSettings.Controls.Add(this.metroLabel6);
            this.panelSettings.Controls.Add(this.comboPieceSize);
            this.panelSettings.Controls.Add(this.metroLabel2);
            this.panelSettings.Controls.Add(this.switchAlign);
            this.panelSettings.Controls.Add(this.lblAlign);
            this.panelSettings.Controls.Add(this.switchPrivate);
            this.panelSettings.Controls.Add(this.lblPrivate);
            this.panelSettings.Controls.Add(this.comboTorrentType);
            this.panelSettings.Controls.Add(this.metroLabel1);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSettings.Location = new System.Drawing.Point(898, 0);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(500, 824);
            this.panelSettings.TabIndex = 1;
            // 
            // comboPieceSize
            // 
            this.comboPieceSize.AllowDrop = true;
            this.comboPieceSize.ArrowColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.comboPieceSize.BackColor = System.Drawing.Color.Transparent;
            this.comboPieceSize.BackgroundColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.comboPieceSize.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.comboPieceSize.CausesValidation = false;
            this.comboPieceSize.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.comboPieceSize.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.comboPieceSize.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.comboPieceSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboPieceSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPieceSize.Font = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboPieceSize.FormattingEnabled = true;
            this.comboPieceSize.IsDerivedStyle = true;
            this.comboPieceSize.ItemHeight = 20;
            this.comboPieceSize.Items.AddRange(new object[] {
            "16 KB",
            "32 KB",
            "64 KB",
            "128 KB",
            "256 KB",
            "512 KB",
            "1 MB",
            "2 MB",
            "4 MB",
            "8 MB",
            "16 MB"});
            this.comboPieceSize.Location = new System.Drawing.Point(113, 114);
            this.comboPieceSize.Name = "comboPieceSize";
            this.comboPieceSize.SelectedItemBackColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.comboPieceSize.SelectedItemForeColor = System.Drawing.Color.White;
            this.comboPieceSize.Size = new System.Drawing.Size(110, 26);
            this.comboPieceSize.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.comboPieceSize.StyleManager = this.metroStyleManager1;
            this.comboPieceSize.TabIndex = 7;
            this.comboPieceSize.ThemeAuthor = "Taiizor";
            this.comboPieceSize.ThemeName = "MetroDark";
            // 
            // metroLabel6
            // 
            this.metroLabel6.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.metroLabel6.IsDerivedStyle = true;
            this.metroLabel6.Location = new System.Drawing.Point(245, 115);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(128, 23);
            this.metroLabel6.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.metroLabel6.StyleManager = this.metroStyleManager1;
            this.metroLabel6.TabIndex = 16;
            this.metroLabel6.Text = "自动分块";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel6.ThemeAuthor = "Taiizor";
            this.metroLabel6.ThemeName = "MetroDark";
            // 
            // switchAutoPiece
            // 
            this.switchAutoPiece.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.switchAutoPiece.BorderColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.switchAutoPiece.Checked = true;
            this.switchAutoPiece.Location = new System.Drawing.Point(430, 116);
            this.switchAutoPiece.Name = "switchAutoPiece";
            this.switchAutoPiece.OffBackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.switchAutoPiece.OnBackColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.switchAutoPiece.Size = new System.Drawing.Size(58, 22);
            this.switchAutoPiece.TabIndex = 17;
            this.switchAutoPiece.ThumbColor = System.Drawing.Color.White;
            this.switchAutoPiece.ThumbPadding = 2;
            // 
            // metroLabel3
            // 
            this.metroLabel3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.metroLabel3.IsDerivedStyle = true;
            this.metroLabel3.Location = new System.Drawing.Point(15, 155);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(200, 23);
            this.metroLabel3.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.metroLabel3.StyleManager = this.metroStyleManager1;
            this.metroLabel3.TabIndex = 8;
            this.metroLabel3.Text = "Tracker 列表";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel3.ThemeAuthor = "Taiizor";
            this.metroLabel3.ThemeName = "MetroDark";
            // 
            // metroLabel4
            // 
            this.metroLabel4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.metroLabel4.IsDerivedStyle = true;
            this.metroLabel4.Location = new System.Drawing.Point(15, 335);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(200, 23);
            this.metroLabel4.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.metroLabel4.StyleManager = this.metroStyleManager1;
            this.metroLabel4.TabIndex = 10;
            this.metroLabel4.Text = "Web 种子";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel4.ThemeAuthor = "Taiizor";
            this.metroLabel4.ThemeName = "MetroDark";
            // 
            // txtWebSeeds
            // 
            this.txtWebSeeds.AutoCompleteCustomSource = null;
            this.txtWebSeeds.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtWebSeeds.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtWebSeeds.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.txtWebSeeds.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtWebSeeds.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtWebSeeds.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtWebSeeds.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtWebSeeds.HoverColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.txtWebSeeds.Image = null;
            this.txtWebSeeds.IsDerivedStyle = true;
            this.txtWebSeeds.Lines = null;
            this.txtWebSeeds.Location = new System.Drawing.Point(14, 364);
            this.txtWebSeeds.MaxLength = 32767;
            this.txtWebSeeds.Multiline = true;
            this.txtWebSeeds.Name = "txtWebSeeds";
            this.txtWebSeeds.ReadOnly = false;
            this.txtWebSeeds.Size = new System.Drawing.Size(474, 100);
            this.txtWebSeeds.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.txtWebSeeds.StyleManager = this.metroStyleManager1;
            this.txtWebSeeds.TabIndex = 11;
            this.txtWebSeeds.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtWebSeeds.ThemeAuthor = "Taiizor";
            this.txtWebSeeds.ThemeName = "MetroDark";
            this.txtWebSeeds.UseSystemPasswordChar = false;
            this.txtWebSeeds.WatermarkText = "每行一个网址";
            // 
            // metroLabel5
            // 
            this.metroLabel5.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.metroLabel5.IsDerivedStyle = true;
            this.metroLabel5.Location = new System.Drawing.Point(15, 475);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(200, 23);
            this.metroLabel5.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.metroLabel5.StyleManager = this.metroStyleManager1;
            this.metroLabel5.TabIndex = 12;
            this.metroLabel5.Text = "注释";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroLabel5.ThemeAuthor = "Taiizor";
            this.metroLabel5.ThemeName = "MetroDark";
            // 
            // txtComment
            // 
            this.txtComment.AutoCompleteCustomSource = null;
            this.txtComment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtComment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtComment.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.txtComment.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtComment.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtComment.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtComment.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtComment.HoverColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.txtComment.Image = null;
            this.txtComment.IsDerivedStyle = true;
            this.txtComment.Lines = null;
            this.txtComment.Location = new System.Drawing.Point(14, 504);
            this.txtComment.MaxLength = 32767;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ReadOnly = false;
            this.txtComment.Size = new System.Drawing.Size(474, 80);
            this.txtComment.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.txtComment.StyleManager = this.metroStyleManager1;
            this.txtComment.TabIndex = 13;
            this.txtComment.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtComment.ThemeAuthor = "Taiizor";
            this.txtComment.ThemeName = "MetroDark";
            this.txtComment.UseSystemPasswordChar = false;
            this.txtComment.WatermarkText = "";
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnStart.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnStart.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnStart.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F);
            this.btnStart.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnStart.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnStart.HoverTextColor = System.Drawing.Color.White;
            this.btnStart.IsDerivedStyle = true;
            this.btnStart.Location = new System.Drawing.Point(14, 744);
            this.btnStart.Name = "btnStart";
            this.btnStart.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnStart.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnStart.NormalTextColor = System.Drawing.Color.White;
            this.btnStart.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnStart.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnStart.PressTextColor = System.Drawing.Color.White;
            this.btnStart.Size = new System.Drawing.Size(474, 64);
            this.btnStart.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnStart.StyleManager = this.metroStyleManager1;
            this.btnStart.TabIndex = 18;
            this.btnStart.Text = "开始生成";
            this.btnStart.ThemeAuthor = "Taiizor";
            this.btnStart.ThemeName = "MetroDark";
            // 
            // txtTrackers
            // 
            this.txtTrackers.AutoCompleteCustomSource = null;
            this.txtTrackers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
