using System;
using System.Collections.Generic;

namespace SelsaRio
{
    partial class DeviceEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceEdit));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.btnSelRowCount = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.deviceSelectionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.deviceTreeView = new TreeViewMS.TreeViewMS();
            this.nodeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deviceWebpageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_statusImageList = new System.Windows.Forms.ImageList(this.components);
            this.deviceSelectionButtonPanel = new System.Windows.Forms.Panel();
            this.moveDownButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.moveUpButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.newGroupButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSelectAll = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDeselectAll = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnRemove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.qatSave = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.qatOpen = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.qatNew = new ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton();
            this.ribbonButtonSpecAbout = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this.kryptonRibbonOptionsTab = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.kryptonRibbonPowerGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonPowerButtonsGroupLines = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonCustomPowerButtons = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.kryptonRibbonChannelGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonChannelGroupTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonCustomChannel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.kryptonRibbonPreferencesGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonPreferencesGroupTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonCustomPreferences = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.kryptonRibbonControlGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonControlTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonCustomControl = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.kryptonRibbonOptionsGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonLayoutOptionsGroupLines = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonCustomLayoutOptions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.kryptonRibbonLaunchGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonLaunchGroupLines = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonCustomLaunch = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.ribbonMenuItemConfigNew = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ribbonMenuItemConfigOpen = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ribbonMenuItemConfigSave = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ribbonMenuItemConfigSaveAs = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.ribbonMenuItemExit = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.appButton_Help = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.ribbonButtonSpecOptions = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this.kryptonRibbonRefreshText = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox();
            this.panelSelectDevices = new System.Windows.Forms.Panel();
            this.pnlSelectDevices = new System.Windows.Forms.Panel();
            this.m_formHeader = new global::CoreLib.FormHeader();
            this.deviceViewControl = new global::SelsaRio.Forms.DeviceView();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            this.deviceSelectionTableLayoutPanel.SuspendLayout();
            this.nodeContextMenuStrip.SuspendLayout();
            this.deviceSelectionButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).BeginInit();
            this.SuspendLayout();
            // 
            // backPanel
            // 
            this.backPanel.Controls.Add(this.mainTableLayoutPanel);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.MinimumSize = new System.Drawing.Size(993, 688);
            this.backPanel.Name = "backPanel";
            this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlCustom1;
            this.backPanel.Size = new System.Drawing.Size(993, 688);
            this.backPanel.TabIndex = 3;
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 271F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.deviceSelectionTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.deviceViewControl, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.deviceSelectionButtonPanel, 0, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 472F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(993, 688);
            this.mainTableLayoutPanel.TabIndex = 21;
            // 
            // deviceSelectionTableLayoutPanel
            // 
            this.deviceSelectionTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.deviceSelectionTableLayoutPanel.ColumnCount = 1;
            this.deviceSelectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 265F));
            this.deviceSelectionTableLayoutPanel.Controls.Add(this.deviceTreeView, 0, 0);
            this.deviceSelectionTableLayoutPanel.Location = new System.Drawing.Point(3, 142);
            this.deviceSelectionTableLayoutPanel.Name = "deviceSelectionTableLayoutPanel";
            this.deviceSelectionTableLayoutPanel.RowCount = 1;
            this.deviceSelectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.deviceSelectionTableLayoutPanel.Size = new System.Drawing.Size(265, 466);
            this.deviceSelectionTableLayoutPanel.TabIndex = 23;
            // 
            // deviceTreeView
            // 
            this.deviceTreeView.AllowDrop = true;
            this.deviceTreeView.ContextMenuStrip = this.nodeContextMenuStrip;
            this.deviceTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceTreeView.HideSelection = false;
            this.deviceTreeView.ImageIndex = 0;
            this.deviceTreeView.ImageList = this.m_statusImageList;
            this.deviceTreeView.LabelEdit = true;
            this.deviceTreeView.Location = new System.Drawing.Point(3, 3);
            this.deviceTreeView.Name = "deviceTreeView";
            this.deviceTreeView.SelectedImageIndex = 0;
            this.deviceTreeView.SelectedNodes = ((System.Collections.ArrayList)(resources.GetObject("deviceTreeView.SelectedNodes")));
            this.deviceTreeView.Size = new System.Drawing.Size(259, 460);
            this.deviceTreeView.TabIndex = 22;
            this.deviceTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.deviceTreeView_AfterLabelEdit);
            this.deviceTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.deviceTreeView_ItemDrag);
            this.deviceTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.deviceTreeView_BeforeSelect);
            this.deviceTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.deviceTreeView_NodeMouseClick);
            this.deviceTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.deviceTreeView_DragDrop);
            this.deviceTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.deviceTreeView_DragOver);
            this.deviceTreeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.deviceTreeView_MouseMove);
            this.deviceTreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.deviceTreeView_MouseClick);
            this.deviceTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.deviceTreeView_MouseDown);
            this.deviceTreeView.ShowNodeToolTips = true;
            // 
            // nodeContextMenuStrip
            // 
            this.nodeContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.nodeContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceWebpageMenuItem,
            this.renameMenuItem,
            this.newGroupMenuItem,
            this.moveUpMenuItem,
            this.moveDownMenuItem,
            this.moveToGroupMenuItem});
            this.nodeContextMenuStrip.Name = "nodeContextMenuStrip";
            this.nodeContextMenuStrip.Size = new System.Drawing.Size(154, 114);
            this.nodeContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.nodeContextMenuStrip_Opening);
            // 
            // deviceWebpageMenuItem
            // 
            this.deviceWebpageMenuItem.Name = "deviceWebpageMenuItem";
            this.deviceWebpageMenuItem.Size = new System.Drawing.Size(153, 22);
            this.deviceWebpageMenuItem.Text = "Open Webpage";
            this.deviceWebpageMenuItem.Click += new System.EventHandler(this.deviceWebpageMenuItem_Click);
            // 
            // renameMenuItem
            // 
            this.renameMenuItem.Name = "renameMenuItem";
            this.renameMenuItem.Size = new System.Drawing.Size(153, 22);
            this.renameMenuItem.Text = "Rename";
            this.renameMenuItem.Click += new System.EventHandler(this.renameMenuItem_Click);
            // 
            // newGroupMenuItem
            // 
            this.newGroupMenuItem.Name = "newGroupMenuItem";
            this.newGroupMenuItem.Size = new System.Drawing.Size(153, 22);
            this.newGroupMenuItem.Text = "New Group";
            this.newGroupMenuItem.Click += new System.EventHandler(this.newGroupMenuItem_Click);
            // 
            // moveUpMenuItem
            // 
            this.moveUpMenuItem.Name = "moveUpMenuItem";
            this.moveUpMenuItem.Size = new System.Drawing.Size(153, 22);
            this.moveUpMenuItem.Text = "Move Up";
            this.moveUpMenuItem.Click += new System.EventHandler(this.moveUpMenuItem_Click);
            // 
            // moveDownMenuItem
            // 
            this.moveDownMenuItem.Name = "moveDownMenuItem";
            this.moveDownMenuItem.Size = new System.Drawing.Size(153, 22);
            this.moveDownMenuItem.Text = "Move Down";
            this.moveDownMenuItem.Click += new System.EventHandler(this.moveDownMenuItem_Click);
            // 
            // moveToGroupMenuItem
            // 
            this.moveToGroupMenuItem.Name = "moveToGroupMenuItem";
            this.moveToGroupMenuItem.Size = new System.Drawing.Size(150, 22);
            this.moveToGroupMenuItem.Text = "Move To Group...";
            this.moveToGroupMenuItem.Click += new System.EventHandler(this.moveToGroupMenuItem_Click);
            // 
            // m_statusImageList
            // 
            this.m_statusImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_statusImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_statusImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // deviceSelectionButtonPanel
            // 
            this.deviceSelectionButtonPanel.AutoSize = true;
            this.deviceSelectionButtonPanel.Controls.Add(this.moveDownButton);
            this.deviceSelectionButtonPanel.Controls.Add(this.moveUpButton);
            this.deviceSelectionButtonPanel.Controls.Add(this.newGroupButton);
            this.deviceSelectionButtonPanel.Controls.Add(this.btnSelectAll);
            this.deviceSelectionButtonPanel.Controls.Add(this.btnDeselectAll);
            this.deviceSelectionButtonPanel.Controls.Add(this.btnRemove);
            this.deviceSelectionButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceSelectionButtonPanel.Location = new System.Drawing.Point(3, 614);
            this.deviceSelectionButtonPanel.Name = "deviceSelectionButtonPanel";
            this.deviceSelectionButtonPanel.Size = new System.Drawing.Size(265, 73);
            this.deviceSelectionButtonPanel.TabIndex = 22;
            // 
            // moveDownButton
            // 
            this.moveDownButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.moveDownButton.Enabled = false;
            this.moveDownButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moveDownButton.Location = new System.Drawing.Point(181, 38);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(85, 32);
            this.moveDownButton.TabIndex = 23;
            this.moveDownButton.Values.Text = "Move Down";
            this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.moveUpButton.Enabled = false;
            this.moveUpButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.moveUpButton.Location = new System.Drawing.Point(92, 38);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(85, 32);
            this.moveUpButton.TabIndex = 22;
            this.moveUpButton.Values.Text = "Move Up";
            this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
            // 
            // newGroupButton
            // 
            this.newGroupButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.newGroupButton.Enabled = true;
            this.newGroupButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newGroupButton.Location = new System.Drawing.Point(3, 38);
            this.newGroupButton.Name = "newGroupButton";
            this.newGroupButton.Size = new System.Drawing.Size(85, 32);
            this.newGroupButton.TabIndex = 21;
            this.newGroupButton.Values.Text = "New Group";
            this.newGroupButton.Click += new System.EventHandler(this.newGroupButton_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelectAll.Enabled = false;
            this.btnSelectAll.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.Location = new System.Drawing.Point(3, 3);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(85, 32);
            this.btnSelectAll.TabIndex = 18;
            this.btnSelectAll.Values.Text = "Select All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDeselectAll.Enabled = false;
            this.btnDeselectAll.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeselectAll.Location = new System.Drawing.Point(92, 3);
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.Size = new System.Drawing.Size(85, 32);
            this.btnDeselectAll.TabIndex = 19;
            this.btnDeselectAll.Values.Text = "Deselect All";
            this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRemove.Enabled = false;
            this.btnRemove.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new System.Drawing.Point(181, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(85, 32);
            this.btnRemove.TabIndex = 20;
            this.btnRemove.Values.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
           
            // 
            // kryptonRibbon
            // 
            this.kryptonRibbon.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.appButton_Help});
            this.kryptonRibbon.Name = "kryptonRibbon";
            this.kryptonRibbon.QATButtons.AddRange(new System.ComponentModel.Component[] {
            this.qatSave,
            this.qatOpen,
            this.qatNew});
            this.kryptonRibbon.RibbonAppButton.AppButtonImage = ((System.Drawing.Image)(resources.GetObject("kryptonRibbon.RibbonAppButton.AppButtonImage")));
            this.kryptonRibbon.RibbonAppButton.AppButtonMenuItems.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.ribbonMenuItemConfigNew,
            this.ribbonMenuItemConfigOpen,
            this.ribbonMenuItemConfigSave,
            this.ribbonMenuItemConfigSaveAs,
            this.kryptonContextMenuSeparator1,
            this.ribbonMenuItemExit});
            this.kryptonRibbon.RibbonAppButton.AppButtonSpecs.AddRange(new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu[] {
            this.ribbonButtonSpecAbout});
            this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.kryptonRibbonOptionsTab});
            this.kryptonRibbon.SelectedTab = this.kryptonRibbonOptionsTab;
            this.kryptonRibbon.ShowQATLocationOption = false;
            this.kryptonRibbon.Size = new System.Drawing.Size(993, 143);
            this.kryptonRibbon.TabIndex = 17;
            this.kryptonRibbon.QATUserChange = false;
            this.kryptonRibbon.AllowMinimizedChange = false;
            this.kryptonRibbon.ShowRibbonContextMenu += new EventHandler<ComponentFactory.Krypton.Toolkit.ContextMenuArgs>(this.kryptonRibbon_ShowRibbonContextMenu);
            // 
            // qatSave
            // 
            this.qatSave.Enabled = true;
            this.qatSave.Image = global::SelsaRio.Properties.Resources.saveHS;
            this.qatSave.ImageDisabled = null;
            this.qatSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.qatSave.Text = "Save";
            this.qatSave.ToolTipBody = "Save (Ctrl + S)";
            this.qatSave.Click += new System.EventHandler(this.configSave_Click);
            // 
            // qatOpen
            // 
            this.qatOpen.Image = global::SelsaRio.Properties.Resources.openHS;
            this.qatOpen.ImageDisabled = null;
            this.qatOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.qatOpen.Text = "Open";
            this.qatOpen.ToolTipBody = "Open (Ctrl + O)";
            this.qatOpen.Click += new System.EventHandler(this.configOpen_Click);
            // 
            // qatNew
            // 
            this.qatNew.Enabled = true;
            this.qatNew.Image = global::SelsaRio.Properties.Resources.NewDocumentHS;
            this.qatNew.ImageDisabled = null;
            this.qatNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.qatNew.Text = "New";
            this.qatNew.ToolTipBody = "New (Ctrl + N)";
            this.qatNew.Click += new System.EventHandler(this.configNew_Click);
            // 
            // ribbonButtonSpecAbout
            // 
            this.ribbonButtonSpecAbout.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.ribbonButtonSpecAbout.Text = "&About Zenrolio PowerTool 2.1";
            this.ribbonButtonSpecAbout.UniqueName = "70F15DC834C14B3070F15DC834C14B30";
            this.ribbonButtonSpecAbout.Click += new System.EventHandler(this.ribbonButtonSpecAbout_Click);
            // 
            // kryptonRibbonOptionsTab
            // 
            this.kryptonRibbonOptionsTab.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.kryptonRibbonPowerGroup,
            this.kryptonRibbonChannelGroup,
            this.kryptonRibbonPreferencesGroup,
            this.kryptonRibbonControlGroup,
            this.kryptonRibbonOptionsGroup,
            this.kryptonRibbonLaunchGroup});
            this.kryptonRibbonOptionsTab.KeyTip = "C";
            this.kryptonRibbonOptionsTab.Text = "Control";
            // 
            // kryptonRibbonPowerGroup
            // 
            this.kryptonRibbonPowerGroup.AllowCollapsed = false;
            this.kryptonRibbonPowerGroup.DialogBoxLauncher = false;
            this.kryptonRibbonPowerGroup.Image = null;
            this.kryptonRibbonPowerGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonPowerButtonsGroupLines});
            this.kryptonRibbonPowerGroup.KeyTipDialogLauncher = "AP";
            this.kryptonRibbonPowerGroup.KeyTipGroup = "ZC";
            this.kryptonRibbonPowerGroup.MaximumWidth = 95;
            this.kryptonRibbonPowerGroup.TextLine1 = "Power";
            // 
            // kryptonRibbonPowerButtonsGroupLines
            // 
            this.kryptonRibbonPowerButtonsGroupLines.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonCustomPowerButtons});
            this.kryptonRibbonPowerButtonsGroupLines.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // kryptonRibbonCustomPowerButtons
            // 
            this.kryptonRibbonCustomPowerButtons.CustomControl = null;
            this.kryptonRibbonCustomPowerButtons.KeyTip = "P";
            // 
            // kryptonRibbonChannelGroup
            // 
            this.kryptonRibbonChannelGroup.DialogBoxLauncher = false;
            this.kryptonRibbonChannelGroup.Image = null;
            this.kryptonRibbonChannelGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonChannelGroupTriple});
            this.kryptonRibbonChannelGroup.KeyTipDialogLauncher = "AP";
            this.kryptonRibbonChannelGroup.KeyTipGroup = "ZC";
            this.kryptonRibbonChannelGroup.MaximumWidth = 140;
            this.kryptonRibbonChannelGroup.TextLine1 = "Channel";
            // 
            // kryptonRibbonChannelGroupTriple
            // 
            this.kryptonRibbonChannelGroupTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonCustomChannel});
            this.kryptonRibbonChannelGroupTriple.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // kryptonRibbonCustomChannel
            // 
            this.kryptonRibbonCustomChannel.CustomControl = null;
            this.kryptonRibbonCustomChannel.KeyTip = "C";
            // 
            // kryptonRibbonPreferencesGroup
            // 
            this.kryptonRibbonPreferencesGroup.DialogBoxLauncher = false;
            this.kryptonRibbonPreferencesGroup.Image = null;
            this.kryptonRibbonPreferencesGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonPreferencesGroupTriple});
            this.kryptonRibbonPreferencesGroup.KeyTipDialogLauncher = "AP";
            this.kryptonRibbonPreferencesGroup.KeyTipGroup = "ZC";
            this.kryptonRibbonPreferencesGroup.MaximumWidth = 140;
            this.kryptonRibbonPreferencesGroup.TextLine1 = "Preferences";
            // 
            // kryptonRibbonPreferencesGroupTriple
            // 
            this.kryptonRibbonPreferencesGroupTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonCustomPreferences});
            this.kryptonRibbonPreferencesGroupTriple.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // kryptonRibbonCustomPreferences
            // 
            this.kryptonRibbonCustomPreferences.CustomControl = null;
            this.kryptonRibbonCustomPreferences.KeyTip = "R";
            // 
            // kryptonRibbonControlGroup
            // 
            this.kryptonRibbonControlGroup.AllowCollapsed = false;
            this.kryptonRibbonControlGroup.DialogBoxLauncher = false;
            this.kryptonRibbonControlGroup.Image = null;
            this.kryptonRibbonControlGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonControlTriple});
            this.kryptonRibbonControlGroup.KeyTipDialogLauncher = "AP";
            this.kryptonRibbonControlGroup.KeyTipGroup = "ZC";
            this.kryptonRibbonControlGroup.TextLine1 = "Control";
            // 
            // kryptonRibbonControlTriple
            // 
            this.kryptonRibbonControlTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonCustomControl});
            this.kryptonRibbonControlTriple.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // kryptonRibbonCustomControl
            // 
            this.kryptonRibbonCustomControl.CustomControl = null;
            this.kryptonRibbonCustomControl.KeyTip = "O";
            // 
            // kryptonRibbonOptionsGroup
            // 
            this.kryptonRibbonOptionsGroup.AllowCollapsed = false;
            this.kryptonRibbonOptionsGroup.DialogBoxLauncher = false;
            this.kryptonRibbonOptionsGroup.Image = null;
            this.kryptonRibbonOptionsGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonLayoutOptionsGroupLines});
            this.kryptonRibbonOptionsGroup.KeyTipDialogLauncher = "AP";
            this.kryptonRibbonOptionsGroup.KeyTipGroup = "ZC";
            this.kryptonRibbonOptionsGroup.TextLine1 = "Layout";
            // 
            // kryptonRibbonLayoutOptionsGroupLines
            // 
            this.kryptonRibbonLayoutOptionsGroupLines.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonCustomLayoutOptions});
            this.kryptonRibbonLayoutOptionsGroupLines.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // kryptonRibbonCustomLayoutOptions
            // 
            this.kryptonRibbonCustomLayoutOptions.CustomControl = null;
            this.kryptonRibbonCustomLayoutOptions.KeyTip = "A";
            // 
            // kryptonRibbonLaunchGroup
            // 
            this.kryptonRibbonLaunchGroup.DialogBoxLauncher = false;
            this.kryptonRibbonLaunchGroup.Image = null;
            this.kryptonRibbonLaunchGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonLaunchGroupLines});
            this.kryptonRibbonLaunchGroup.KeyTipDialogLauncher = "AP";
            this.kryptonRibbonLaunchGroup.KeyTipGroup = "ZC";
            this.kryptonRibbonLaunchGroup.MaximumWidth = 215;
            this.kryptonRibbonLaunchGroup.TextLine1 = "Launch";
            // 
            // kryptonRibbonLaunchGroupLines
            // 
            this.kryptonRibbonLaunchGroupLines.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonCustomLaunch});
            this.kryptonRibbonLaunchGroupLines.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // kryptonRibbonCustomLaunch
            // 
            this.kryptonRibbonCustomLaunch.CustomControl = null;
            this.kryptonRibbonCustomLaunch.KeyTip = "L";

            // 
            // ribbonMenuItemConfigNew
            // 
            this.ribbonMenuItemConfigNew.Enabled = true;
            this.ribbonMenuItemConfigNew.Image = global::SelsaRio.Properties.Resources.NewDocumentHS;
            this.ribbonMenuItemConfigNew.Text = "&New";
            this.ribbonMenuItemConfigNew.Click += new System.EventHandler(this.configNew_Click);
            // 
            // ribbonMenuItemConfigOpen
            // 
            this.ribbonMenuItemConfigOpen.Image = global::SelsaRio.Properties.Resources.openHS;
            this.ribbonMenuItemConfigOpen.Text = "&Open";
            this.ribbonMenuItemConfigOpen.Click += new System.EventHandler(this.configOpen_Click);
            // 
            // ribbonMenuItemConfigSave
            // 
            this.ribbonMenuItemConfigSave.Enabled = true;
            this.ribbonMenuItemConfigSave.Image = global::SelsaRio.Properties.Resources.saveHS;
            this.ribbonMenuItemConfigSave.Text = "&Save";
            this.ribbonMenuItemConfigSave.Click += new System.EventHandler(this.configSave_Click);
            // 
            // ribbonMenuItemConfigSaveAs
            // 
            this.ribbonMenuItemConfigSaveAs.Enabled = true;
            this.ribbonMenuItemConfigSaveAs.Image = global::SelsaRio.Properties.Resources.saveAsHS;
            this.ribbonMenuItemConfigSaveAs.Text = "Save &As";
            this.ribbonMenuItemConfigSaveAs.Click += new System.EventHandler(this.configSaveAs_Click);
            // 
            // ribbonMenuItemExit
            // 
            this.ribbonMenuItemExit.Text = "E&xit";
            this.ribbonMenuItemExit.Click += new System.EventHandler(this.ribbonMenuItemExit_Click);
            // 
            // appButton_Help
            // 
            this.appButton_Help.Image = global::SelsaRio.Properties.Resources.HelpSmall;
            this.appButton_Help.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.appButton_Help.UniqueName = "9FB803F8294E4DB39FB803F8294E4DB3";
            this.appButton_Help.Click += new System.EventHandler(this.appButton_Help_Click);
            // 
            // ribbonButtonSpecOptions
            // 
            this.ribbonButtonSpecOptions.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.ribbonButtonSpecOptions.Text = "O&ptions";
            this.ribbonButtonSpecOptions.UniqueName = "9664A073DF8541B79664A073DF8541B7";
            // 
            // btnSelRowCount
            // 
            this.btnSelRowCount.Location = new System.Drawing.Point(0, 0);
            this.btnSelRowCount.Name = "btnSelRowCount";
            this.btnSelRowCount.Size = new System.Drawing.Size(90, 25);
            this.btnSelRowCount.TabIndex = 0;

            // 
            // kryptonRibbonRefreshText
            // 
            this.kryptonRibbonRefreshText.MaximumSize = new System.Drawing.Size(40, 0);
            this.kryptonRibbonRefreshText.MaxLength = 5;
            this.kryptonRibbonRefreshText.MinimumSize = new System.Drawing.Size(40, 0);
            this.kryptonRibbonRefreshText.Text = "10";
            // 
            // panelSelectDevices
            // 
            this.panelSelectDevices.BackColor = System.Drawing.SystemColors.Desktop;
            this.panelSelectDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelectDevices.Location = new System.Drawing.Point(524, 0);
            this.panelSelectDevices.Name = "panelSelectDevices";
            this.panelSelectDevices.Size = new System.Drawing.Size(597, 259);
            this.panelSelectDevices.TabIndex = 13;

            // 
            // pnlSelectDevices
            // 
            this.pnlSelectDevices.AutoSize = true;
            this.pnlSelectDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectDevices.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectDevices.Name = "pnlSelectDevices";
            this.pnlSelectDevices.Size = new System.Drawing.Size(1121, 259);
            this.pnlSelectDevices.TabIndex = 16;

            // 
            // m_formHeader
            //
            this.m_formHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_formHeader.BackColor = System.Drawing.Color.Transparent;
            this.m_formHeader.BackgroundImage = global::SelsaRio.Properties.Resources.TitleBarBackground;
            this.m_formHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_formHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_formHeader.Location = new System.Drawing.Point(144, 0);
            this.m_formHeader.Margin = new System.Windows.Forms.Padding(5);
            this.m_formHeader.Name = "m_formHeader";
            this.m_formHeader.Size = new System.Drawing.Size(849, 26);
            this.m_formHeader.TabIndex = 2;
            // 
            // deviceViewControl
            //
            this.deviceViewControl.DeviceMonitorManager = null;
            this.deviceViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceViewControl.ForceRefreshNextUpdate = false;
            this.deviceViewControl.Location = new System.Drawing.Point(274, 142);
            this.deviceViewControl.Name = "deviceViewControl";
            this.deviceViewControl.ParentTab = null;
            this.mainTableLayoutPanel.SetRowSpan(this.deviceViewControl, 2);
            this.deviceViewControl.Size = new System.Drawing.Size(716, 545);
            this.deviceViewControl.TabIndex = 16;
            this.deviceViewControl.UpdatingPanel = false;
            // 
            // DeviceEdit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 688);
            this.Controls.Add(this.m_formHeader);
            this.Controls.Add(this.kryptonRibbon);
            this.Controls.Add(this.backPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "DeviceEdit";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zenrolio PowerTool 2.1";
            this.Activated += new System.EventHandler(this.DeviceEdit_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceEdit_FormClosing);
            this.Load += new System.EventHandler(this.DeviceEdit_Load);
            this.Shown += new System.EventHandler(this.DeviceEdit_Shown);
            this.SizeChanged += new System.EventHandler(this.DeviceEdit_SizeChanged);
          
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.deviceSelectionTableLayoutPanel.ResumeLayout(false);
            this.nodeContextMenuStrip.ResumeLayout(false);
            this.deviceSelectionButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSelRowCount;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private System.Windows.Forms.Panel pnlSelectDevices;
        private System.Windows.Forms.Panel panelSelectDevices;
        private SelsaRio.Forms.DeviceView deviceViewControl;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon;
        private ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu ribbonButtonSpecOptions;
        private ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu ribbonButtonSpecAbout;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab kryptonRibbonOptionsTab;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup kryptonRibbonPowerGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup kryptonRibbonLaunchGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup kryptonRibbonChannelGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup kryptonRibbonPreferencesGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup kryptonRibbonOptionsGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup kryptonRibbonControlGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonChannelGroupTriple;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonPreferencesGroupTriple;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox kryptonRibbonRefreshText;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonControlTriple;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonLayoutOptionsGroupLines;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonPowerButtonsGroupLines;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonLaunchGroupLines;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton qatSave;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton qatOpen;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonQATButton qatNew;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl kryptonRibbonCustomLayoutOptions;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl kryptonRibbonCustomControl;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl kryptonRibbonCustomPowerButtons;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl kryptonRibbonCustomLaunch;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl kryptonRibbonCustomChannel;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl kryptonRibbonCustomPreferences;

        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ribbonMenuItemConfigNew;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ribbonMenuItemConfigSaveAs;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ribbonMenuItemConfigSave;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ribbonMenuItemConfigOpen;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem ribbonMenuItemExit;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny appButton_Help;
        private CoreLib.FormHeader m_formHeader;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel deviceSelectionTableLayoutPanel;
        private TreeViewMS.TreeViewMS deviceTreeView;
        private System.Windows.Forms.ContextMenuStrip nodeContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deviceWebpageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newGroupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToGroupMenuItem;
        private System.Windows.Forms.ImageList m_statusImageList;
        private System.Windows.Forms.Panel deviceSelectionButtonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton moveDownButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton moveUpButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton newGroupButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSelectAll;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnDeselectAll;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRemove;

        private DeviceGrid m_deviceGrid;
        private SelsaRio.Forms.Ribbon.Channel m_channelControl;
        private SelsaRio.Forms.Ribbon.Preferences m_preferencesControl;
        private SelsaRio.Forms.Ribbon.PowerButtons m_ribbonPowerButtons;
        private SelsaRio.Forms.Ribbon.Control m_ribbonControlControls;
        private SelsaRio.Forms.Ribbon.AppLaunch m_ribbonLaunchControl;
        private SelsaRio.Forms.Ribbon.LayoutOptions m_ribbonLayoutOptions;

        private DeviceMonitorManager m_deviceMonitorManager;
        private SelsaRio.Config.LayoutConfig m_lastLayoutConfig;
        private List<string> m_recentConfigFiles;
        private bool m_updatingPollingRate;
        private bool m_periodicRefresh;
        private bool m_ignoreDeviceSelectionChanges;
        
        private SelsaRio.Forms.ProgressDialog m_loadingDevicesProgressDialog;
        private SelsaRio.Forms.ProgressDialog m_removingDevicesProgressDialog;
        private SelsaRio.Forms.ProgressDialog m_selectionChangeProgressDialog;
        private SelsaRio.Forms.ProgressDialog m_waitingForBackgroundEventsDialog;

        private SelsaRio.Timers.PeriodicRefreshTimer m_periodicRefreshTimer;
        private bool m_removingNode;
        private System.Windows.Forms.TreeNode m_rightClickedNode;
        private System.Windows.Forms.TreeNode m_sourceNode;
        private System.Windows.Forms.TreeNode m_topNode;

        private object m_refreshLock;

    }
}
