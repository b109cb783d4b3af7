/*
 * Sets the layout, dark theme and parent-child nesting of the tracker, magnet and torrent-editor
 * controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeedGen
{
    public partial class Form1 : ReaLTaiizor.Forms.MetroForm
    {
        private void InitializeComponentPart3()
        {
            this.txtSwitchTrackers.TextAlign = HorizontalAlignment.Left;
            this.txtSwitchTrackers.ThemeAuthor = "Taiizor";
            this.txtSwitchTrackers.ThemeName = "MetroDark";
            this.txtSwitchTrackers.UseSystemPasswordChar = false;
            this.txtSwitchTrackers.WatermarkText = "每行一个 Tracker";
            // 
            // metroLabel7
            // 
            this.metroLabel7.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.metroLabel7.IsDerivedStyle = true;
            this.metroLabel7.Location = new System.Drawing.Point(12, 124);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(136, 23);
            this.metroLabel7.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.metroLabel7.StyleManager = metroStyleManager1;
            this.metroLabel7.TabIndex = 4;
            this.metroLabel7.Text = "Tracker 列表:";
            this.metroLabel7.ThemeAuthor = "Taiizor";
            this.metroLabel7.ThemeName = "MetroDark";
            // 
            // comboSwitchTrackerMode
            // 
            this.comboSwitchTrackerMode.AllowDrop = true;
            this.comboSwitchTrackerMode.ArrowColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.comboSwitchTrackerMode.BackColor = System.Drawing.Color.Transparent;
            this.comboSwitchTrackerMode.BackgroundColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.comboSwitchTrackerMode.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.comboSwitchTrackerMode.CausesValidation = false;
            this.comboSwitchTrackerMode.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.comboSwitchTrackerMode.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.comboSwitchTrackerMode.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.comboSwitchTrackerMode.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboSwitchTrackerMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSwitchTrackerMode.Font = new System.Drawing.Font("Microsoft YaHei UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboSwitchTrackerMode.FormattingEnabled = true;
            this.comboSwitchTrackerMode.IsDerivedStyle = true;
            this.comboSwitchTrackerMode.ItemHeight = 26;
            this.comboSwitchTrackerMode.Location = new System.Drawing.Point(154, 78);
            this.comboSwitchTrackerMode.Name = "comboSwitchTrackerMode";
            this.comboSwitchTrackerMode.SelectedItemBackColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.comboSwitchTrackerMode.SelectedItemForeColor = System.Drawing.Color.White;
            this.comboSwitchTrackerMode.Size = new System.Drawing.Size(334, 32);
            this.comboSwitchTrackerMode.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.comboSwitchTrackerMode.StyleManager = metroStyleManager1;
            this.comboSwitchTrackerMode.TabIndex = 3;
            this.comboSwitchTrackerMode.ThemeAuthor = "Taiizor";
            this.comboSwitchTrackerMode.ThemeName = "MetroDark";
            // 
            // lblSwitchTrackerMode
            // 
            this.lblSwitchTrackerMode.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblSwitchTrackerMode.IsDerivedStyle = true;
            this.lblSwitchTrackerMode.Location = new System.Drawing.Point(12, 83);
            this.lblSwitchTrackerMode.Name = "lblSwitchTrackerMode";
            this.lblSwitchTrackerMode.Size = new System.Drawing.Size(136, 23);
            this.lblSwitchTrackerMode.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblSwitchTrackerMode.StyleManager = metroStyleManager1;
            this.lblSwitchTrackerMode.TabIndex = 2;
            this.lblSwitchTrackerMode.Text = "Tracker 模式:";
            this.lblSwitchTrackerMode.ThemeAuthor = "Taiizor";
            this.lblSwitchTrackerMode.ThemeName = "MetroDark";
            this.tabTorrentMagnet.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.tabTorrentMagnet.Controls.Add(this.panelTorrentMagnet);
            this.tabTorrentMagnet.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabTorrentMagnet.Location = new System.Drawing.Point(4, 42);
            this.tabTorrentMagnet.Name = "tabTorrentMagnet";
            this.tabTorrentMagnet.Size = new System.Drawing.Size(1398, 824);
            this.tabTorrentMagnet.TabIndex = 2;
            this.tabTorrentMagnet.Text = "磁力生成";
            // 
            // panelTorrentMagnet
            // 
            this.panelTorrentMagnet.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.panelTorrentMagnet.Controls.Add(this.lblMagnetStatus);
            this.panelTorrentMagnet.Controls.Add(this.btnMagnetCopyAll);
            this.panelTorrentMagnet.Controls.Add(this.btnMagnetCopy);
            this.panelTorrentMagnet.Controls.Add(this.btnMagnetExport);
            this.panelTorrentMagnet.Controls.Add(this.btnMagnetClear);
            this.panelTorrentMagnet.Controls.Add(this.btnMagnetRemove);
            this.panelTorrentMagnet.Controls.Add(this.btnMagnetAddFolder);
            this.panelTorrentMagnet.Controls.Add(this.btnMagnetAddFiles);
            this.panelTorrentMagnet.Controls.Add(this.panelMagnetFilesBorder);
            this.panelTorrentMagnet.Controls.Add(this.lblMagnetTip);
            this.panelTorrentMagnet.Dock = DockStyle.Fill;
            this.panelTorrentMagnet.Location = new System.Drawing.Point(0, 0);
            this.panelTorrentMagnet.Name = "panelTorrentMagnet";
            this.panelTorrentMagnet.Size = new System.Drawing.Size(1398, 824);
            this.panelTorrentMagnet.TabIndex = 0;
            // 
            // lblMagnetStatus
            // 
            this.lblMagnetStatus.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.lblMagnetStatus.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblMagnetStatus.IsDerivedStyle = true;
            this.lblMagnetStatus.Location = new System.Drawing.Point(15, 796);
            this.lblMagnetStatus.Name = "lblMagnetStatus";
            this.lblMagnetStatus.Size = new System.Drawing.Size(1366, 23);
            this.lblMagnetStatus.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblMagnetStatus.StyleManager = metroStyleManager1;
            this.lblMagnetStatus.TabIndex = 9;
            this.lblMagnetStatus.Text = "准备就绪";
            this.lblMagnetStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMagnetStatus.ThemeAuthor = "Taiizor";
            this.lblMagnetStatus.ThemeName = "MetroDark";
            // 
            // btnMagnetCopyAll
            // 
            this.btnMagnetCopyAll.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnMagnetCopyAll.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetCopyAll.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetCopyAll.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnMagnetCopyAll.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.btnMagnetCopyAll.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetCopyAll.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetCopyAll.HoverTextColor = System.Drawing.Color.White;
            this.btnMagnetCopyAll.IsDerivedStyle = true;
            this.btnMagnetCopyAll.Location = new System.Drawing.Point(1233, 754);
            this.btnMagnetCopyAll.Name = "btnMagnetCopyAll";
            this.btnMagnetCopyAll.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetCopyAll.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetCopyAll.NormalTextColor = System.Drawing.Color.White;
            this.btnMagnetCopyAll.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetCopyAll.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetCopyAll.PressTextColor = System.Drawing.Color.White;
            this.btnMagnetCopyAll.Size = new System.Drawing.Size(149, 40);
            this.btnMagnetCopyAll.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnMagnetCopyAll.StyleManager = metroStyleManager1;
            this.btnMagnetCopyAll.TabIndex = 8;
            this.btnMagnetCopyAll.Text = "复制全部";
            this.btnMagnetCopyAll.ThemeAuthor = "Taiizor";
            this.btnMagnetCopyAll.ThemeName = "MetroDark";
            // 
            // btnMagnetCopy
            // 
            this.btnMagnetCopy.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnMagnetCopy.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetCopy.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetCopy.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnMagnetCopy.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.btnMagnetCopy.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetCopy.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetCopy.HoverTextColor = System.Drawing.Color.White;
            this.btnMagnetCopy.IsDerivedStyle = true;
            this.btnMagnetCopy.Location = new System.Drawing.Point(1078, 754);
            this.btnMagnetCopy.Name = "btnMagnetCopy";
            this.btnMagnetCopy.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetCopy.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetCopy.NormalTextColor = System.Drawing.Color.White;
            this.btnMagnetCopy.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetCopy.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetCopy.PressTextColor = System.Drawing.Color.White;
            this.btnMagnetCopy.Size = new System.Drawing.Size(149, 40);
            this.btnMagnetCopy.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnMagnetCopy.StyleManager = metroStyleManager1;
            this.btnMagnetCopy.TabIndex = 7;
            this.btnMagnetCopy.Text = "复制选中";
            this.btnMagnetCopy.ThemeAuthor = "Taiizor";
            this.btnMagnetCopy.ThemeName = "MetroDark";
            // 
            // btnMagnetExport
            // 
            this.btnMagnetExport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnMagnetExport.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetExport.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetExport.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnMagnetExport.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.btnMagnetExport.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetExport.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetExport.HoverTextColor = System.Drawing.Color.White;
            this.btnMagnetExport.IsDerivedStyle = true;
            this.btnMagnetExport.Location = new System.Drawing.Point(923, 754);
            this.btnMagnetExport.Name = "btnMagnetExport";
            this.btnMagnetExport.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetExport.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetExport.NormalTextColor = System.Drawing.Color.White;
            this.btnMagnetExport.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetExport.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetExport.PressTextColor = System.Drawing.Color.White;
            this.btnMagnetExport.Size = new System.Drawing.Size(149, 40);
            this.btnMagnetExport.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnMagnetExport.StyleManager = metroStyleManager1;
            this.btnMagnetExport.TabIndex = 10;
            this.btnMagnetExport.Text = "导出文本";
            this.btnMagnetExport.ThemeAuthor = "Taiizor";
            this.btnMagnetExport.ThemeName = "MetroDark";
            // 
            // btnMagnetClear
            // 
            this.btnMagnetClear.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnMagnetClear.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetClear.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetClear.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnMagnetClear.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.btnMagnetClear.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetClear.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetClear.HoverTextColor = System.Drawing.Color.White;
            this.btnMagnetClear.IsDerivedStyle = true;
            this.btnMagnetClear.Location = new System.Drawing.Point(350, 754);
            this.btnMagnetClear.Name = "btnMagnetClear";
            this.btnMagnetClear.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetClear.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetClear.NormalTextColor = System.Drawing.Color.White;
            this.btnMagnetClear.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetClear.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetClear.PressTextColor = System.Drawing.Color.White;
            this.btnMagnetClear.Size = new System.Drawing.Size(100, 40);
            this.btnMagnetClear.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnMagnetClear.StyleManager = metroStyleManager1;
            this.btnMagnetClear.TabIndex = 6;
            this.btnMagnetClear.Text = "清空";
            this.btnMagnetClear.ThemeAuthor = "Taiizor";
            this.btnMagnetClear.ThemeName = "MetroDark";
            // 
            // btnMagnetRemove
            // 
            this.btnMagnetRemove.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnMagnetRemove.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetRemove.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetRemove.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnMagnetRemove.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.btnMagnetRemove.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetRemove.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetRemove.HoverTextColor = System.Drawing.Color.White;
            this.btnMagnetRemove.IsDerivedStyle = true;
            this.btnMagnetRemove.Location = new System.Drawing.Point(244, 754);
            this.btnMagnetRemove.Name = "btnMagnetRemove";
            this.btnMagnetRemove.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetRemove.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetRemove.NormalTextColor = System.Drawing.Color.White;
            this.btnMagnetRemove.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetRemove.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetRemove.PressTextColor = System.Drawing.Color.White;
            this.btnMagnetRemove.Size = new System.Drawing.Size(100, 40);
            this.btnMagnetRemove.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnMagnetRemove.StyleManager = metroStyleManager1;
            this.btnMagnetRemove.TabIndex = 5;
            this.btnMagnetRemove.Text = "移除选中";
            this.btnMagnetRemove.ThemeAuthor = "Taiizor";
            this.btnMagnetRemove.ThemeName = "MetroDark";
            // 
            // btnMagnetAddFolder
            // 
            this.btnMagnetAddFolder.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnMagnetAddFolder.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetAddFolder.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetAddFolder.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnMagnetAddFolder.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.btnMagnetAddFolder.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetAddFolder.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetAddFolder.HoverTextColor = System.Drawing.Color.White;
            this.btnMagnetAddFolder.IsDerivedStyle = true;
            this.btnMagnetAddFolder.Location = new System.Drawing.Point(121, 754);
            this.btnMagnetAddFolder.Name = "btnMagnetAddFolder";
            this.btnMagnetAddFolder.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetAddFolder.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetAddFolder.NormalTextColor = System.Drawing.Color.White;
            this.btnMagnetAddFolder.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetAddFolder.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetAddFolder.PressTextColor = System.Drawing.Color.White;
            this.btnMagnetAddFolder.Size = new System.Drawing.Size(117, 40);
            this.btnMagnetAddFolder.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnMagnetAddFolder.StyleManager = metroStyleManager1;
            this.btnMagnetAddFolder.TabIndex = 4;
            this.btnMagnetAddFolder.Text = "添加文件夹";
            this.btnMagnetAddFolder.ThemeAuthor = "Taiizor";
            this.btnMagnetAddFolder.ThemeName = "MetroDark";
            // 
            // btnMagnetAddFiles
            // 
            this.btnMagnetAddFiles.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnMagnetAddFiles.DisabledBackColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetAddFiles.DisabledBorderColor = System.Drawing.Color.FromArgb(120, 65, 177, 225);
            this.btnMagnetAddFiles.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnMagnetAddFiles.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.btnMagnetAddFiles.HoverBorderColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetAddFiles.HoverColor = System.Drawing.Color.FromArgb(95, 207, 255);
            this.btnMagnetAddFiles.HoverTextColor = System.Drawing.Color.White;
            this.btnMagnetAddFiles.IsDerivedStyle = true;
            this.btnMagnetAddFiles.Location = new System.Drawing.Point(16, 754);
            this.btnMagnetAddFiles.Name = "btnMagnetAddFiles";
            this.btnMagnetAddFiles.NormalBorderColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetAddFiles.NormalColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.btnMagnetAddFiles.NormalTextColor = System.Drawing.Color.White;
            this.btnMagnetAddFiles.PressBorderColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetAddFiles.PressColor = System.Drawing.Color.FromArgb(35, 147, 195);
            this.btnMagnetAddFiles.PressTextColor = System.Drawing.Color.White;
            this.btnMagnetAddFiles.Size = new System.Drawing.Size(99, 40);
            this.btnMagnetAddFiles.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.btnMagnetAddFiles.StyleManager = metroStyleManager1;
            this.btnMagnetAddFiles.TabIndex = 3;
            this.btnMagnetAddFiles.Text = "添加文件";
            this.btnMagnetAddFiles.ThemeAuthor = "Taiizor";
            this.btnMagnetAddFiles.ThemeName = "MetroDark";
            // 
            // panelMagnetFilesBorder
            // 
            this.panelMagnetFilesBorder.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panelMagnetFilesBorder.BackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.panelMagnetFilesBorder.Controls.Add(this.listMagnetResults);
            this.panelMagnetFilesBorder.Location = new System.Drawing.Point(16, 50);
            this.panelMagnetFilesBorder.Name = "panelMagnetFilesBorder";
            this.panelMagnetFilesBorder.Padding = new Padding(1);
            this.panelMagnetFilesBorder.Size = new System.Drawing.Size(1366, 698);
            this.panelMagnetFilesBorder.TabIndex = 2;
            // 
            // listMagnetResults
            // 
            this.listMagnetResults.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.listMagnetResults.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.listMagnetResults.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.listMagnetResults.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.listMagnetResults.Dock = DockStyle.Fill;
            this.listMagnetResults.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.listMagnetResults.HoveredItemBackColor = System.Drawing.Color.LightGray;
            this.listMagnetResults.HoveredItemColor = System.Drawing.Color.DimGray;
            this.listMagnetResults.IsDerivedStyle = true;
            this.listMagnetResults.ItemHeight = 20;
            this.listMagnetResults.Location = new System.Drawing.Point(1, 1);
            this.listMagnetResults.MultiSelect = false;
            this.listMagnetResults.Name = "listMagnetResults";
            this.listMagnetResults.SelectedIndex = -1;
            this.listMagnetResults.SelectedItem = null;
            this.listMagnetResults.SelectedItemBackColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.listMagnetResults.SelectedItemColor = System.Drawing.Color.White;
            this.listMagnetResults.SelectedText = null;
            this.listMagnetResults.SelectedValue = null;
            this.listMagnetResults.ShowBorder = false;
            this.listMagnetResults.ShowScrollBar = false;
            this.listMagnetResults.Size = new System.Drawing.Size(1364, 696);
            this.listMagnetResults.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.listMagnetResults.StyleManager = metroStyleManager1;
            this.listMagnetResults.TabIndex = 0;
            this.listMagnetResults.ThemeAuthor = "Taiizor";
            this.listMagnetResults.ThemeName = "MetroDark";
            // 
            // lblMagnetTip
            // 
            this.lblMagnetTip.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMagnetTip.IsDerivedStyle = true;
            this.lblMagnetTip.Location = new System.Drawing.Point(16, 16);
            this.lblMagnetTip.Name = "lblMagnetTip";
            this.lblMagnetTip.Size = new System.Drawing.Size(900, 29);
            this.lblMagnetTip.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblMagnetTip.StyleManager = metroStyleManager1;
            this.lblMagnetTip.TabIndex = 1;
            this.lblMagnetTip.Text = "拖拽 .torrent 文件或文件夹到此处";
            this.lblMagnetTip.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMagnetTip.ThemeAuthor = "Taiizor";
            this.lblMagnetTip.ThemeName = "MetroDark";
            // 
            // tabTorrentEditor
            // 
            this.tabTorrentEditor.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.tabTorrentEditor.Controls.Add(this.panelTorrentEditorRight);
            this.tabTorrentEditor.Controls.Add(this.panelTorrentEditorLeft);
            this.tabTorrentEditor.Controls.Add(this.panelTorrentEditorTop);
            this.tabTorrentEditor.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabTorrentEditor.Location = new System.Drawing.Point(4, 42);
            this.tabTorrentEditor.Name = "tabTorrentEditor";
            this.tabTorrentEditor.Size = new System.Drawing.Size(1398, 824);
            this.tabTorrentEditor.TabIndex = 3;
            this.tabTorrentEditor.Text = "查看编辑";
            // 
            // panelTorrentEditorRight
            // 
            this.panelTorrentEditorRight.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.panelTorrentEditorRight.Controls.Add(this.metroTabControlTorrentEditor);
            this.panelTorrentEditorRight.Controls.Add(this.panelTorrentEditorRightInfo);
            this.panelTorrentEditorRight.Dock = DockStyle.Fill;
            this.panelTorrentEditorRight.Location = new System.Drawing.Point(520, 60);
            this.panelTorrentEditorRight.Name = "panelTorrentEditorRight";
            this.panelTorrentEditorRight.Padding = new Padding(12);
            this.panelTorrentEditorRight.Size = new System.Drawing.Size(878, 764);
            this.panelTorrentEditorRight.TabIndex = 2;
            // 
            // metroTabControlTorrentEditor
            // 
            this.metroTabControlTorrentEditor.AnimateEasingType = ReaLTaiizor.Enum.Metro.EasingType.CircEaseIn;
            this.metroTabControlTorrentEditor.AnimateTime = 0;
            this.metroTabControlTorrentEditor.BackgroundColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.metroTabControlTorrentEditor.Controls.Add(this.tabTorrentEditorFiles);
            this.metroTabControlTorrentEditor.Controls.Add(this.tabTorrentEditorStructure);
            this.metroTabControlTorrentEditor.Controls.Add(this.tabTorrentEditorRaw);
            this.metroTabControlTorrentEditor.ControlsVisible = true;
            this.metroTabControlTorrentEditor.Dock = DockStyle.Fill;
            this.metroTabControlTorrentEditor.IsDerivedStyle = true;
            this.metroTabControlTorrentEditor.ItemSize = new System.Drawing.Size(100, 38);
            this.metroTabControlTorrentEditor.Location = new System.Drawing.Point(12, 94);
            this.metroTabControlTorrentEditor.MCursor = Cursors.Hand;
            this.metroTabControlTorrentEditor.Name = "metroTabControlTorrentEditor";
            this.metroTabControlTorrentEditor.SelectedIndex = 0;
            this.metroTabControlTorrentEditor.SelectedTextColor = System.Drawing.Color.White;
            this.metroTabControlTorrentEditor.Size = new System.Drawing.Size(854, 658);
            this.metroTabControlTorrentEditor.SizeMode = TabSizeMode.Fixed;
            this.metroTabControlTorrentEditor.Speed = 100;
            this.metroTabControlTorrentEditor.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.metroTabControlTorrentEditor.StyleManager = metroStyleManager1;
            this.metroTabControlTorrentEditor.TabIndex = 0;
            this.metroTabControlTorrentEditor.ThemeAuthor = "Taiizor";
            this.metroTabControlTorrentEditor.ThemeName = "MetroDark";
            this.metroTabControlTorrentEditor.UnselectedTextColor = System.Drawing.Color.Gray;
            // 
            // tabTorrentEditorFiles
            // 
            this.tabTorrentEditorFiles.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.tabTorrentEditorFiles.Controls.Add(this.txtTorrentEditorFiles);
            this.tabTorrentEditorFiles.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabTorrentEditorFiles.Location = new System.Drawing.Point(4, 42);
            this.tabTorrentEditorFiles.Name = "tabTorrentEditorFiles";
            this.tabTorrentEditorFiles.Size = new System.Drawing.Size(846, 612);
            this.tabTorrentEditorFiles.TabIndex = 0;
            this.tabTorrentEditorFiles.Text = "文件";
            // 
            // txtTorrentEditorFiles
            // 
            this.txtTorrentEditorFiles.AutoCompleteCustomSource = null;
            this.txtTorrentEditorFiles.AutoCompleteMode = AutoCompleteMode.None;
            this.txtTorrentEditorFiles.AutoCompleteSource = AutoCompleteSource.None;
            this.txtTorrentEditorFiles.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.txtTorrentEditorFiles.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtTorrentEditorFiles.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorFiles.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorFiles.Dock = DockStyle.Fill;
            this.txtTorrentEditorFiles.Font = new System.Drawing.Font("Consolas", 9F);
            this.txtTorrentEditorFiles.HoverColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.txtTorrentEditorFiles.Image = null;
            this.txtTorrentEditorFiles.IsDerivedStyle = true;
            this.txtTorrentEditorFiles.Lines = null;
            this.txtTorrentEditorFiles.Location = new System.Drawing.Point(0, 0);
            this.txtTorrentEditorFiles.MaxLength = 32767;
            this.txtTorrentEditorFiles.Multiline = true;
            this.txtTorrentEditorFiles.Name = "txtTorrentEditorFiles";
            this.txtTorrentEditorFiles.ReadOnly = true;
            this.txtTorrentEditorFiles.Size = new System.Drawing.Size(846, 612);
            this.txtTorrentEditorFiles.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.txtTorrentEditorFiles.StyleManager = metroStyleManager1;
            this.txtTorrentEditorFiles.TabIndex = 0;
            this.txtTorrentEditorFiles.TextAlign = HorizontalAlignment.Left;
            this.txtTorrentEditorFiles.ThemeAuthor = "Taiizor";
            this.txtTorrentEditorFiles.ThemeName = "MetroDark";
            this.txtTorrentEditorFiles.UseSystemPasswordChar = false;
            this.txtTorrentEditorFiles.WatermarkText = "";
            // 
            // tabTorrentEditorStructure
            // 
            this.tabTorrentEditorStructure.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.tabTorrentEditorStructure.Controls.Add(this.treeTorrentEditorStructure);
            this.tabTorrentEditorStructure.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabTorrentEditorStructure.Location = new System.Drawing.Point(4, 42);
            this.tabTorrentEditorStructure.Name = "tabTorrentEditorStructure";
            this.tabTorrentEditorStructure.Size = new System.Drawing.Size(846, 612);
            this.tabTorrentEditorStructure.TabIndex = 1;
            this.tabTorrentEditorStructure.Text = "结构";
            // 
            // treeTorrentEditorStructure
            // 
            this.treeTorrentEditorStructure.Dock = DockStyle.Fill;
            this.treeTorrentEditorStructure.Location = new System.Drawing.Point(0, 0);
            this.treeTorrentEditorStructure.Name = "treeTorrentEditorStructure";
            this.treeTorrentEditorStructure.Size = new System.Drawing.Size(846, 612);
            this.treeTorrentEditorStructure.TabIndex = 0;
            // 
            // tabTorrentEditorRaw
            // 
            this.tabTorrentEditorRaw.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.tabTorrentEditorRaw.Controls.Add(this.txtTorrentEditorRaw);
            this.tabTorrentEditorRaw.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabTorrentEditorRaw.Location = new System.Drawing.Point(4, 42);
            this.tabTorrentEditorRaw.Name = "tabTorrentEditorRaw";
            this.tabTorrentEditorRaw.Size = new System.Drawing.Size(846, 612);
            this.tabTorrentEditorRaw.TabIndex = 2;
            this.tabTorrentEditorRaw.Text = "原始";
            // 
            // txtTorrentEditorRaw
            // 
            this.txtTorrentEditorRaw.AutoCompleteCustomSource = null;
            this.txtTorrentEditorRaw.AutoCompleteMode = AutoCompleteMode.None;
            this.txtTorrentEditorRaw.AutoCompleteSource = AutoCompleteSource.None;
            this.txtTorrentEditorRaw.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.txtTorrentEditorRaw.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtTorrentEditorRaw.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorRaw.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorRaw.Dock = DockStyle.Fill;
            this.txtTorrentEditorRaw.Font = new System.Drawing.Font("Consolas", 9F);
            this.txtTorrentEditorRaw.HoverColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.txtTorrentEditorRaw.Image = null;
            this.txtTorrentEditorRaw.IsDerivedStyle = true;
            this.txtTorrentEditorRaw.Lines = null;
            this.txtTorrentEditorRaw.Location = new System.Drawing.Point(0, 0);
            this.txtTorrentEditorRaw.MaxLength = 32767;
            this.txtTorrentEditorRaw.Multiline = true;
            this.txtTorrentEditorRaw.Name = "txtTorrentEditorRaw";
            this.txtTorrentEditorRaw.ReadOnly = true;
            this.txtTorrentEditorRaw.Size = new System.Drawing.Size(846, 612);
            this.txtTorrentEditorRaw.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.txtTorrentEditorRaw.StyleManager = metroStyleManager1;
            this.txtTorrentEditorRaw.TabIndex = 0;
            this.txtTorrentEditorRaw.TextAlign = HorizontalAlignment.Left;
            this.txtTorrentEditorRaw.ThemeAuthor = "Taiizor";
            this.txtTorrentEditorRaw.ThemeName = "MetroDark";
            this.txtTorrentEditorRaw.UseSystemPasswordChar = false;
            this.txtTorrentEditorRaw.WatermarkText = "";
            // 
            // panelTorrentEditorRightInfo
            // 
            this.panelTorrentEditorRightInfo.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.panelTorrentEditorRightInfo.Controls.Add(this.txtTorrentEditorFileCount);
            this.panelTorrentEditorRightInfo.Controls.Add(this.lblTorrentEditorFileCount);
            this.panelTorrentEditorRightInfo.Controls.Add(this.txtTorrentEditorTotalSize);
            this.panelTorrentEditorRightInfo.Controls.Add(this.lblTorrentEditorTotalSize);
            this.panelTorrentEditorRightInfo.Controls.Add(this.txtTorrentEditorPieceLength);
            this.panelTorrentEditorRightInfo.Controls.Add(this.lblTorrentEditorPieceLength);
            this.panelTorrentEditorRightInfo.Controls.Add(this.txtTorrentEditorInfoHash);
            this.panelTorrentEditorRightInfo.Controls.Add(this.lblTorrentEditorInfoHash);
            this.panelTorrentEditorRightInfo.Dock = DockStyle.Top;
            this.panelTorrentEditorRightInfo.Location = new System.Drawing.Point(12, 12);
            this.panelTorrentEditorRightInfo.Name = "panelTorrentEditorRightInfo";
            this.panelTorrentEditorRightInfo.Size = new System.Drawing.Size(854, 82);
            this.panelTorrentEditorRightInfo.TabIndex = 1;
            // 
            // txtTorrentEditorFileCount
            // 
            this.txtTorrentEditorFileCount.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtTorrentEditorFileCount.AutoCompleteCustomSource = null;
            this.txtTorrentEditorFileCount.AutoCompleteMode = AutoCompleteMode.None;
            this.txtTorrentEditorFileCount.AutoCompleteSource = AutoCompleteSource.None;
            this.txtTorrentEditorFileCount.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.txtTorrentEditorFileCount.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtTorrentEditorFileCount.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorFileCount.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorFileCount.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtTorrentEditorFileCount.HoverColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.txtTorrentEditorFileCount.Image = null;
            this.txtTorrentEditorFileCount.IsDerivedStyle = true;
            this.txtTorrentEditorFileCount.Lines = null;
            this.txtTorrentEditorFileCount.Location = new System.Drawing.Point(773, 40);
            this.txtTorrentEditorFileCount.MaxLength = 32767;
            this.txtTorrentEditorFileCount.Multiline = false;
            this.txtTorrentEditorFileCount.Name = "txtTorrentEditorFileCount";
            this.txtTorrentEditorFileCount.ReadOnly = true;
            this.txtTorrentEditorFileCount.Size = new System.Drawing.Size(77, 34);
            this.txtTorrentEditorFileCount.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.txtTorrentEditorFileCount.StyleManager = metroStyleManager1;
            this.txtTorrentEditorFileCount.TabIndex = 25;
            this.txtTorrentEditorFileCount.TextAlign = HorizontalAlignment.Left;
            this.txtTorrentEditorFileCount.ThemeAuthor = "Taiizor";
            this.txtTorrentEditorFileCount.ThemeName = "MetroDark";
            this.txtTorrentEditorFileCount.UseSystemPasswordChar = false;
            this.txtTorrentEditorFileCount.WatermarkText = "";
            // 
            // lblTorrentEditorFileCount
            // 
            this.lblTorrentEditorFileCount.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblTorrentEditorFileCount.IsDerivedStyle = true;
            this.lblTorrentEditorFileCount.Location = new System.Drawing.Point(697, 45);
            this.lblTorrentEditorFileCount.Name = "lblTorrentEditorFileCount";
            this.lblTorrentEditorFileCount.Size = new System.Drawing.Size(70, 23);
            this.lblTorrentEditorFileCount.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblTorrentEditorFileCount.StyleManager = metroStyleManager1;
            this.lblTorrentEditorFileCount.TabIndex = 24;
            this.lblTorrentEditorFileCount.Text = "文件数";
            this.lblTorrentEditorFileCount.ThemeAuthor = "Taiizor";
            this.lblTorrentEditorFileCount.ThemeName = "MetroDark";
            // 
            // txtTorrentEditorTotalSize
            // 
            this.txtTorrentEditorTotalSize.AutoCompleteCustomSource = null;
            this.txtTorrentEditorTotalSize.AutoCompleteMode = AutoCompleteMode.None;
            this.txtTorrentEditorTotalSize.AutoCompleteSource = AutoCompleteSource.None;
            this.txtTorrentEditorTotalSize.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.txtTorrentEditorTotalSize.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtTorrentEditorTotalSize.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorTotalSize.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorTotalSize.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtTorrentEditorTotalSize.HoverColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.txtTorrentEditorTotalSize.Image = null;
            this.txtTorrentEditorTotalSize.IsDerivedStyle = true;
            this.txtTorrentEditorTotalSize.Lines = null;
            this.txtTorrentEditorTotalSize.Location = new System.Drawing.Point(510, 40);
            this.txtTorrentEditorTotalSize.MaxLength = 32767;
            this.txtTorrentEditorTotalSize.Multiline = false;
            this.txtTorrentEditorTotalSize.Name = "txtTorrentEditorTotalSize";
            this.txtTorrentEditorTotalSize.ReadOnly = true;
            this.txtTorrentEditorTotalSize.Size = new System.Drawing.Size(168, 34);
            this.txtTorrentEditorTotalSize.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.txtTorrentEditorTotalSize.StyleManager = metroStyleManager1;
            this.txtTorrentEditorTotalSize.TabIndex = 23;
            this.txtTorrentEditorTotalSize.TextAlign = HorizontalAlignment.Left;
            this.txtTorrentEditorTotalSize.ThemeAuthor = "Taiizor";
            this.txtTorrentEditorTotalSize.ThemeName = "MetroDark";
            this.txtTorrentEditorTotalSize.UseSystemPasswordChar = false;
            this.txtTorrentEditorTotalSize.WatermarkText = "";
            // 
            // lblTorrentEditorTotalSize
            // 
            this.lblTorrentEditorTotalSize.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblTorrentEditorTotalSize.IsDerivedStyle = true;
            this.lblTorrentEditorTotalSize.Location = new System.Drawing.Point(431, 45);
            this.lblTorrentEditorTotalSize.Name = "lblTorrentEditorTotalSize";
            this.lblTorrentEditorTotalSize.Size = new System.Drawing.Size(73, 23);
            this.lblTorrentEditorTotalSize.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblTorrentEditorTotalSize.StyleManager = metroStyleManager1;
            this.lblTorrentEditorTotalSize.TabIndex = 22;
            this.lblTorrentEditorTotalSize.Text = "总大小";
            this.lblTorrentEditorTotalSize.ThemeAuthor = "Taiizor";
            this.lblTorrentEditorTotalSize.ThemeName = "MetroDark";
            // 
            // txtTorrentEditorPieceLength
            // 
            this.txtTorrentEditorPieceLength.AutoCompleteCustomSource = null;
            this.txtTorrentEditorPieceLength.AutoCompleteMode = AutoCompleteMode.None;
            this.txtTorrentEditorPieceLength.AutoCompleteSource = AutoCompleteSource.None;
            this.txtTorrentEditorPieceLength.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.txtTorrentEditorPieceLength.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtTorrentEditorPieceLength.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorPieceLength.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorPieceLength.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtTorrentEditorPieceLength.HoverColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.txtTorrentEditorPieceLength.Image = null;
            this.txtTorrentEditorPieceLength.IsDerivedStyle = true;
            this.txtTorrentEditorPieceLength.Lines = null;
            this.txtTorrentEditorPieceLength.Location = new System.Drawing.Point(90, 40);
            this.txtTorrentEditorPieceLength.MaxLength = 32767;
            this.txtTorrentEditorPieceLength.Multiline = false;
            this.txtTorrentEditorPieceLength.Name = "txtTorrentEditorPieceLength";
            this.txtTorrentEditorPieceLength.ReadOnly = true;
            this.txtTorrentEditorPieceLength.Size = new System.Drawing.Size(335, 34);
            this.txtTorrentEditorPieceLength.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.txtTorrentEditorPieceLength.StyleManager = metroStyleManager1;
            this.txtTorrentEditorPieceLength.TabIndex = 21;
            this.txtTorrentEditorPieceLength.TextAlign = HorizontalAlignment.Left;
            this.txtTorrentEditorPieceLength.ThemeAuthor = "Taiizor";
            this.txtTorrentEditorPieceLength.ThemeName = "MetroDark";
            this.txtTorrentEditorPieceLength.UseSystemPasswordChar = false;
            this.txtTorrentEditorPieceLength.WatermarkText = "";
            // 
            // lblTorrentEditorPieceLength
            // 
            this.lblTorrentEditorPieceLength.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblTorrentEditorPieceLength.IsDerivedStyle = true;
            this.lblTorrentEditorPieceLength.Location = new System.Drawing.Point(0, 45);
            this.lblTorrentEditorPieceLength.Name = "lblTorrentEditorPieceLength";
            this.lblTorrentEditorPieceLength.Size = new System.Drawing.Size(84, 23);
            this.lblTorrentEditorPieceLength.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblTorrentEditorPieceLength.StyleManager = metroStyleManager1;
            this.lblTorrentEditorPieceLength.TabIndex = 20;
            this.lblTorrentEditorPieceLength.Text = "分块大小";
            this.lblTorrentEditorPieceLength.ThemeAuthor = "Taiizor";
            this.lblTorrentEditorPieceLength.ThemeName = "MetroDark";
            // 
            // txtTorrentEditorInfoHash
            // 
            this.txtTorrentEditorInfoHash.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtTorrentEditorInfoHash.AutoCompleteCustomSource = null;
            this.txtTorrentEditorInfoHash.AutoCompleteMode = AutoCompleteMode.None;
            this.txtTorrentEditorInfoHash.AutoCompleteSource = AutoCompleteSource.None;
            this.txtTorrentEditorInfoHash.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.txtTorrentEditorInfoHash.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtTorrentEditorInfoHash.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorInfoHash.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorInfoHash.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtTorrentEditorInfoHash.HoverColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.txtTorrentEditorInfoHash.Image = null;
            this.txtTorrentEditorInfoHash.IsDerivedStyle = true;
            this.txtTorrentEditorInfoHash.Lines = null;
            this.txtTorrentEditorInfoHash.Location = new System.Drawing.Point(90, 0);
            this.txtTorrentEditorInfoHash.MaxLength = 32767;
            this.txtTorrentEditorInfoHash.Multiline = false;
            this.txtTorrentEditorInfoHash.Name = "txtTorrentEditorInfoHash";
            this.txtTorrentEditorInfoHash.ReadOnly = true;
            this.txtTorrentEditorInfoHash.Size = new System.Drawing.Size(760, 34);
            this.txtTorrentEditorInfoHash.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.txtTorrentEditorInfoHash.StyleManager = metroStyleManager1;
            this.txtTorrentEditorInfoHash.TabIndex = 19;
            this.txtTorrentEditorInfoHash.TextAlign = HorizontalAlignment.Left;
            this.txtTorrentEditorInfoHash.ThemeAuthor = "Taiizor";
            this.txtTorrentEditorInfoHash.ThemeName = "MetroDark";
            this.txtTorrentEditorInfoHash.UseSystemPasswordChar = false;
            this.txtTorrentEditorInfoHash.WatermarkText = "";
            // 
            // lblTorrentEditorInfoHash
            // 
            this.lblTorrentEditorInfoHash.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblTorrentEditorInfoHash.IsDerivedStyle = true;
            this.lblTorrentEditorInfoHash.Location = new System.Drawing.Point(0, 5);
            this.lblTorrentEditorInfoHash.Name = "lblTorrentEditorInfoHash";
            this.lblTorrentEditorInfoHash.Size = new System.Drawing.Size(86, 23);
            this.lblTorrentEditorInfoHash.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblTorrentEditorInfoHash.StyleManager = metroStyleManager1;
            this.lblTorrentEditorInfoHash.TabIndex = 18;
            this.lblTorrentEditorInfoHash.Text = "信息哈希";
            this.lblTorrentEditorInfoHash.ThemeAuthor = "Taiizor";
            this.lblTorrentEditorInfoHash.ThemeName = "MetroDark";
            // 
            // panelTorrentEditorLeft
            // 
            this.panelTorrentEditorLeft.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.panelTorrentEditorLeft.Controls.Add(this.lblTorrentEditorStatus);
            this.panelTorrentEditorLeft.Controls.Add(this.txtTorrentEditorPublisherUrl);
            this.panelTorrentEditorLeft.Controls.Add(this.lblTorrentEditorPublisherUrl);
            this.panelTorrentEditorLeft.Controls.Add(this.txtTorrentEditorPublisher);
            this.panelTorrentEditorLeft.Controls.Add(this.lblTorrentEditorPublisher);
            this.panelTorrentEditorLeft.Controls.Add(this.txtTorrentEditorCreationDate);
            this.panelTorrentEditorLeft.Controls.Add(this.lblTorrentEditorCreationDate);
            this.panelTorrentEditorLeft.Controls.Add(this.txtTorrentEditorCreatedBy);
            this.panelTorrentEditorLeft.Controls.Add(this.lblTorrentEditorCreatedBy);
            this.panelTorrentEditorLeft.Controls.Add(this.txtTorrentEditorSource);
            this.panelTorrentEditorLeft.Controls.Add(this.lblTorrentEditorSource);
            this.panelTorrentEditorLeft.Controls.Add(this.txtTorrentEditorComment);
            this.panelTorrentEditorLeft.Controls.Add(this.lblTorrentEditorComment);
            this.panelTorrentEditorLeft.Controls.Add(this.txtTorrentEditorTrackers);
            this.panelTorrentEditorLeft.Controls.Add(this.lblTorrentEditorTrackers);
            this.panelTorrentEditorLeft.Controls.Add(this.txtTorrentEditorName);
            this.panelTorrentEditorLeft.Controls.Add(this.lblTorrentEditorName);
            this.panelTorrentEditorLeft.Controls.Add(this.lblTorrentEditorPrivate);
            this.panelTorrentEditorLeft.Controls.Add(this.switchTorrentEditorPrivate);
            this.panelTorrentEditorLeft.Dock = DockStyle.Left;
            this.panelTorrentEditorLeft.Location = new System.Drawing.Point(0, 60);
            this.panelTorrentEditorLeft.Name = "panelTorrentEditorLeft";
            this.panelTorrentEditorLeft.Padding = new Padding(12);
            this.panelTorrentEditorLeft.Size = new System.Drawing.Size(520, 764);
            this.panelTorrentEditorLeft.TabIndex = 1;
            // 
            // lblTorrentEditorStatus
            // 
            this.lblTorrentEditorStatus.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.lblTorrentEditorStatus.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblTorrentEditorStatus.IsDerivedStyle = true;
            this.lblTorrentEditorStatus.Location = new System.Drawing.Point(12, 729);
            this.lblTorrentEditorStatus.Name = "lblTorrentEditorStatus";
            this.lblTorrentEditorStatus.Size = new System.Drawing.Size(496, 23);
            this.lblTorrentEditorStatus.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.lblTorrentEditorStatus.StyleManager = metroStyleManager1;
            this.lblTorrentEditorStatus.TabIndex = 26;
            this.lblTorrentEditorStatus.Text = "就绪";
            this.lblTorrentEditorStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTorrentEditorStatus.ThemeAuthor = "Taiizor";
            this.lblTorrentEditorStatus.ThemeName = "MetroDark";
            // 
            // txtTorrentEditorPublisherUrl
            // 
            this.txtTorrentEditorPublisherUrl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtTorrentEditorPublisherUrl.AutoCompleteCustomSource = null;
            this.txtTorrentEditorPublisherUrl.AutoCompleteMode = AutoCompleteMode.None;
            this.txtTorrentEditorPublisherUrl.AutoCompleteSource = AutoCompleteSource.None;
            this.txtTorrentEditorPublisherUrl.BorderColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.txtTorrentEditorPublisherUrl.DisabledBackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtTorrentEditorPublisherUrl.DisabledBorderColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorPublisherUrl.DisabledForeColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtTorrentEditorPublisherUrl.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.txtTorrentEditorPublisherUrl.HoverColor = System.Drawing.Color.FromArgb(65, 177, 225);
            this.txtTorrentEditorPublisherUrl.Image = null;
            this.txtTorrentEditorPublisherUrl.IsDerivedStyle = true;
            this.txtTorrentEditorPublisherUrl.Lines = null;
            this.txtTorrentEditorPublisherUrl.Location = new System.Drawing.Point(12, 714);
            this.txtTorrentEditorPublisherUrl.MaxLength = 32767;
            this.txtTorrentEditorPublisherUrl.Multiline = false;
            this.txtTorrentEditorPublisherUrl.Name = "txtTorrentEditorPublisherUrl";
            this.txtTorrentEditorPublisherUrl.ReadOnly = false;
            this.txtTorrentEditorPublisherUrl.Size = new System.Drawing.Size(496, 34);
            this.txtTorrentEditorPublisherUrl.Style = ReaLTaiizor.Enum.Metro.Style.Dark;
            this.txtTorrentEditorPublisherUrl.StyleManager = metroStyleManager1;
            this.txtTorrentEditorPublisherUrl.TabIndex = 17;
            this.txtTorrentEditorPublisherUrl.TextAlign = HorizontalAlignment.Left;
            this.txtTorrentEditorPublisherUrl.ThemeAuthor = "Taiizor";
            this.txtTorrentEditorPublisherUrl.ThemeName = "MetroDark";
            this.txtTorrentEditorPublisherUrl.UseSystemPasswordChar = false;
            this.txtTorrentEditorPublisherUrl.WatermarkText = "";
        }
    }
}
