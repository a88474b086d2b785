using ZenrolioLib.Utility;
namespace SelsaRio.Forms.PowerTool
{
    partial class Lamp
    {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupPowerLampHistory;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLampHistory2Label;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLampHistory1Label;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLampMode;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox modeChoices;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPower;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblIntensity;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblAperture;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox apertureControlChoices;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblApertureControl;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupPowerLampMode;

        private SelsaRio.Forms.PowerTool.SubTabs.IntValueControl apertureControl;
        private SelsaRio.Forms.PowerTool.SubTabs.IntValueControl intensityControl;
        private SelsaRio.Forms.PowerTool.SubTabs.IntValueControl powerControl;

        ZenrolioScrollBar powerBar;
        ZenrolioScrollBar intensityBar;
        ZenrolioScrollBar apertureBar;

        private System.Windows.Forms.TableLayoutPanel lamp1HistoryTable;
        private System.Windows.Forms.TableLayoutPanel lamp2HistoryTable;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbApertureMode;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblApertureMode;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonHeaderGroupPowerLampHistory = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.lamp2HistoryTable = new System.Windows.Forms.TableLayoutPanel();
            this.lamp1HistoryTable = new System.Windows.Forms.TableLayoutPanel();
            this.lblLampHistory2Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLampHistory1Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroupPowerLampMode = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.cmbApertureMode = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblApertureMode = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.apertureBar = new ZenrolioScrollBar();
            this.apertureControl = new SelsaRio.Forms.PowerTool.SubTabs.IntValueControl();
            this.intensityBar = new ZenrolioScrollBar();
            this.lblAperture = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.intensityControl = new SelsaRio.Forms.PowerTool.SubTabs.IntValueControl();
            this.lblApertureControl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.powerBar = new ZenrolioScrollBar();
            this.apertureControlChoices = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.powerControl = new SelsaRio.Forms.PowerTool.SubTabs.IntValueControl();
            this.lblIntensity = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblPower = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLampMode = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.modeChoices = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerLampHistory)).BeginInit();
            this.kryptonHeaderGroupPowerLampHistory.Panel.SuspendLayout();
            this.kryptonHeaderGroupPowerLampHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerLampMode)).BeginInit();
            this.kryptonHeaderGroupPowerLampMode.Panel.SuspendLayout();
            this.kryptonHeaderGroupPowerLampMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Blue;
            // 
            // backPanel
            // 
            this.backPanel.Controls.Add(this.kryptonHeaderGroupPowerLampHistory);
            this.backPanel.Controls.Add(this.kryptonHeaderGroupPowerLampMode);
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.backPanel.Size = new System.Drawing.Size(856, 587);
            this.backPanel.TabIndex = 0;
            // 
            // kryptonHeaderGroupPowerLampHistory
            // 
            this.kryptonHeaderGroupPowerLampHistory.Enabled = false;
            this.kryptonHeaderGroupPowerLampHistory.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.kryptonHeaderGroupPowerLampHistory.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupPowerLampHistory.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupPowerLampHistory.Location = new System.Drawing.Point(3, 210);
            this.kryptonHeaderGroupPowerLampHistory.Name = "kryptonHeaderGroupPowerLampHistory";
            // 
            // kryptonHeaderGroupPowerLampHistory.Panel
            // 
            this.kryptonHeaderGroupPowerLampHistory.Panel.Controls.Add(this.lamp2HistoryTable);
            this.kryptonHeaderGroupPowerLampHistory.Panel.Controls.Add(this.lamp1HistoryTable);
            this.kryptonHeaderGroupPowerLampHistory.Panel.Controls.Add(this.lblLampHistory2Label);
            this.kryptonHeaderGroupPowerLampHistory.Panel.Controls.Add(this.lblLampHistory1Label);
            this.kryptonHeaderGroupPowerLampHistory.Size = new System.Drawing.Size(734, 328);
            this.kryptonHeaderGroupPowerLampHistory.TabIndex = 25;
            this.kryptonHeaderGroupPowerLampHistory.ValuesPrimary.Heading = "Lamp History";
            this.kryptonHeaderGroupPowerLampHistory.ValuesPrimary.Image = null;
            // 
            // lamp2HistoryTable
            // 
            this.lamp2HistoryTable.BackColor = System.Drawing.Color.Transparent;
            this.lamp2HistoryTable.ColumnCount = 2;
            this.lamp2HistoryTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.lamp2HistoryTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.lamp2HistoryTable.Location = new System.Drawing.Point(371, 25);
            this.lamp2HistoryTable.Margin = new System.Windows.Forms.Padding(0);
            this.lamp2HistoryTable.Name = "lamp2HistoryTable";
            this.lamp2HistoryTable.RowCount = 13;
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp2HistoryTable.Size = new System.Drawing.Size(348, 270);
            this.lamp2HistoryTable.TabIndex = 3;
            // 
            // lamp1HistoryTable
            // 
            this.lamp1HistoryTable.BackColor = System.Drawing.Color.Transparent;
            this.lamp1HistoryTable.ColumnCount = 2;
            this.lamp1HistoryTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.lamp1HistoryTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.lamp1HistoryTable.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lamp1HistoryTable.Location = new System.Drawing.Point(10, 25);
            this.lamp1HistoryTable.Margin = new System.Windows.Forms.Padding(0);
            this.lamp1HistoryTable.Name = "lamp1HistoryTable";
            this.lamp1HistoryTable.RowCount = 13;
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lamp1HistoryTable.Size = new System.Drawing.Size(351, 270);
            this.lamp1HistoryTable.TabIndex = 2;
            // 
            // lblLampHistory2Label
            // 
            this.lblLampHistory2Label.Location = new System.Drawing.Point(371, 3);
            this.lblLampHistory2Label.Name = "lblLampHistory2Label";
            this.lblLampHistory2Label.Size = new System.Drawing.Size(47, 19);
            this.lblLampHistory2Label.TabIndex = 1;
            this.lblLampHistory2Label.Values.Text = "Lamp 2";
            // 
            // lblLampHistory1Label
            // 
            this.lblLampHistory1Label.Location = new System.Drawing.Point(10, 3);
            this.lblLampHistory1Label.Name = "lblLampHistory1Label";
            this.lblLampHistory1Label.Size = new System.Drawing.Size(47, 19);
            this.lblLampHistory1Label.TabIndex = 0;
            this.lblLampHistory1Label.Values.Text = "Lamp 1";
            // 
            // kryptonHeaderGroupPowerLampMode
            // 
            this.kryptonHeaderGroupPowerLampMode.Enabled = false;
            this.kryptonHeaderGroupPowerLampMode.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.kryptonHeaderGroupPowerLampMode.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupPowerLampMode.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupPowerLampMode.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroupPowerLampMode.Name = "kryptonHeaderGroupPowerLampMode";
            // 
            // kryptonHeaderGroupPowerLampMode.Panel
            // 
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.cmbApertureMode);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.lblApertureMode);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.apertureBar);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.apertureControl);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.intensityBar);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.lblAperture);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.intensityControl);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.lblApertureControl);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.powerBar);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.apertureControlChoices);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.powerControl);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.lblIntensity);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.lblPower);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.lblLampMode);
            this.kryptonHeaderGroupPowerLampMode.Panel.Controls.Add(this.modeChoices);
            this.kryptonHeaderGroupPowerLampMode.Size = new System.Drawing.Size(734, 201);
            this.kryptonHeaderGroupPowerLampMode.TabIndex = 24;
            this.kryptonHeaderGroupPowerLampMode.ValuesPrimary.Heading = "Lamp Mode";
            this.kryptonHeaderGroupPowerLampMode.ValuesPrimary.Image = null;
            // 
            // cmbApertureMode
            // 
            this.cmbApertureMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbApertureMode.DropDownWidth = 115;
            this.cmbApertureMode.Location = new System.Drawing.Point(446, 54);
            this.cmbApertureMode.Name = "cmbApertureMode";
            this.cmbApertureMode.Size = new System.Drawing.Size(150, 22);
            this.cmbApertureMode.TabIndex = 54;
            this.cmbApertureMode.SelectedIndexChanged += new System.EventHandler(this.cmbApertureMode_SelectedIndexChanged);
            // 
            // lblApertureMode
            // 
            this.lblApertureMode.AutoSize = false;
            this.lblApertureMode.Location = new System.Drawing.Point(333, 54);
            this.lblApertureMode.Name = "lblApertureMode";
            this.lblApertureMode.Size = new System.Drawing.Size(100, 23);
            this.lblApertureMode.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblApertureMode.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblApertureMode.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblApertureMode.TabIndex = 53;
            this.lblApertureMode.Values.Text = "Aperture Mode:";
            // 
            // apertureBar
            // 
            this.apertureBar.BackColor = System.Drawing.Color.Transparent;
            this.apertureBar.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
            this.apertureBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
            this.apertureBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.apertureBar.LargeChange = ((uint)(5u));
            this.apertureBar.Location = new System.Drawing.Point(446, 97);
            this.apertureBar.Name = "apertureBar";
            this.apertureBar.Size = new System.Drawing.Size(185, 21);
            this.apertureBar.SmallChange = ((uint)(1u));
            this.apertureBar.TabIndex = 28;
            this.apertureBar.Text = "zenrolioScrollBar1";
            this.apertureBar.TextConversionFactor = 1;
            this.apertureBar.TextFrequency = 100;
            this.apertureBar.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(192)))), ((int)(((byte)(216)))));
            this.apertureBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
            this.apertureBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
            this.apertureBar.TickFrequency = 50;
            this.apertureBar.Visible = false;
            this.apertureBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.apertureBar_MouseUp);
            // 
            // apertureControl
            // 
            this.apertureControl.AutoSize = true;
            this.apertureControl.DeviceMonitorManager = null;
            this.apertureControl.ForceRefreshNextUpdate = false;
            this.apertureControl.LabelDisplayPercentage = 1;
            this.apertureControl.LabelText = "Red X";
            this.apertureControl.Location = new System.Drawing.Point(439, 92);
            this.apertureControl.Name = "apertureControl";
            this.apertureControl.ParentTab = null;
            this.apertureControl.Size = new System.Drawing.Size(238, 48);
            this.apertureControl.SliderDisplayPercentage = 75;
            this.apertureControl.TabIndex = 50;
            this.apertureControl.TextDisplayPercentage = 15;
            this.apertureControl.UpdatingPanel = false;
            this.apertureControl.Values = null;
            // 
            // intensityBar
            // 
            this.intensityBar.BackColor = System.Drawing.Color.Transparent;
            this.intensityBar.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
            this.intensityBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
            this.intensityBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.intensityBar.LargeChange = ((uint)(5u));
            this.intensityBar.Location = new System.Drawing.Point(96, 112);
            this.intensityBar.Name = "intensityBar";
            this.intensityBar.Size = new System.Drawing.Size(185, 21);
            this.intensityBar.SmallChange = ((uint)(1u));
            this.intensityBar.TabIndex = 27;
            this.intensityBar.Text = "zenrolioScrollBar1";
            this.intensityBar.TextConversionFactor = 1;
            this.intensityBar.TextFrequency = 100;
            this.intensityBar.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(192)))), ((int)(((byte)(216)))));
            this.intensityBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
            this.intensityBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
            this.intensityBar.TickFrequency = 50;
            this.intensityBar.Visible = false;
            this.intensityBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.intensityBar_MouseUp);
            // 
            // lblAperture
            // 
            this.lblAperture.AutoSize = false;
            this.lblAperture.Location = new System.Drawing.Point(333, 91);
            this.lblAperture.Name = "lblAperture";
            this.lblAperture.Size = new System.Drawing.Size(100, 26);
            this.lblAperture.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblAperture.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblAperture.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblAperture.TabIndex = 49;
            this.lblAperture.Values.Text = "Aperture:";
            // 
            // intensityControl
            // 
            this.intensityControl.AutoSize = true;
            this.intensityControl.DeviceMonitorManager = null;
            this.intensityControl.ForceRefreshNextUpdate = false;
            this.intensityControl.LabelDisplayPercentage = 1;
            this.intensityControl.LabelText = "Red X";
            this.intensityControl.Location = new System.Drawing.Point(89, 109);
            this.intensityControl.Name = "intensityControl";
            this.intensityControl.ParentTab = null;
            this.intensityControl.Size = new System.Drawing.Size(238, 48);
            this.intensityControl.SliderDisplayPercentage = 75;
            this.intensityControl.TabIndex = 49;
            this.intensityControl.TextDisplayPercentage = 15;
            this.intensityControl.UpdatingPanel = false;
            this.intensityControl.Values = null;
            // 
            // lblApertureControl
            // 
            this.lblApertureControl.AutoSize = false;
            this.lblApertureControl.Location = new System.Drawing.Point(333, 20);
            this.lblApertureControl.Name = "lblApertureControl";
            this.lblApertureControl.Size = new System.Drawing.Size(100, 23);
            this.lblApertureControl.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblApertureControl.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblApertureControl.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblApertureControl.TabIndex = 51;
            this.lblApertureControl.Values.Text = "Aperture Control:";
            // 
            // powerBar
            // 
            this.powerBar.BackColor = System.Drawing.Color.Transparent;
            this.powerBar.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
            this.powerBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
            this.powerBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.powerBar.LargeChange = ((uint)(5u));
            this.powerBar.Location = new System.Drawing.Point(96, 58);
            this.powerBar.Name = "powerBar";
            this.powerBar.Size = new System.Drawing.Size(185, 21);
            this.powerBar.SmallChange = ((uint)(1u));
            this.powerBar.TabIndex = 26;
            this.powerBar.Text = "zenrolioScrollBar1";
            this.powerBar.TextConversionFactor = 1;
            this.powerBar.TextFrequency = 100;
            this.powerBar.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(192)))), ((int)(((byte)(216)))));
            this.powerBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
            this.powerBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
            this.powerBar.TickFrequency = 50;
            this.powerBar.Visible = false;
            this.powerBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.powerBar_MouseUp);
            // 
            // apertureControlChoices
            // 
            this.apertureControlChoices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apertureControlChoices.DropDownWidth = 115;
            this.apertureControlChoices.Location = new System.Drawing.Point(446, 21);
            this.apertureControlChoices.Name = "apertureControlChoices";
            this.apertureControlChoices.Size = new System.Drawing.Size(150, 22);
            this.apertureControlChoices.TabIndex = 52;
            this.apertureControlChoices.SelectedIndexChanged += new System.EventHandler(this.apertureControlChoices_SelectedIndexChanged);
            // 
            // powerControl
            // 
            this.powerControl.AutoSize = true;
            this.powerControl.DeviceMonitorManager = null;
            this.powerControl.ForceRefreshNextUpdate = false;
            this.powerControl.LabelDisplayPercentage = 1;
            this.powerControl.LabelText = "Red X";
            this.powerControl.Location = new System.Drawing.Point(89, 55);
            this.powerControl.Name = "powerControl";
            this.powerControl.ParentTab = null;
            this.powerControl.Size = new System.Drawing.Size(238, 48);
            this.powerControl.SliderDisplayPercentage = 75;
            this.powerControl.TabIndex = 48;
            this.powerControl.TextDisplayPercentage = 15;
            this.powerControl.UpdatingPanel = false;
            this.powerControl.Values = null;
            // 
            // lblIntensity
            // 
            this.lblIntensity.AutoSize = false;
            this.lblIntensity.Location = new System.Drawing.Point(1, 108);
            this.lblIntensity.Name = "lblIntensity";
            this.lblIntensity.Size = new System.Drawing.Size(82, 25);
            this.lblIntensity.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblIntensity.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblIntensity.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblIntensity.TabIndex = 45;
            this.lblIntensity.Values.Text = "Intensity:";
            // 
            // lblPower
            // 
            this.lblPower.AutoSize = false;
            this.lblPower.Location = new System.Drawing.Point(1, 54);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new System.Drawing.Size(82, 25);
            this.lblPower.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblPower.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblPower.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblPower.TabIndex = 42;
            this.lblPower.Values.Text = "Power (W):";
            // 
            // lblLampMode
            // 
            this.lblLampMode.AutoSize = false;
            this.lblLampMode.Location = new System.Drawing.Point(1, 17);
            this.lblLampMode.Name = "lblLampMode";
            this.lblLampMode.Size = new System.Drawing.Size(82, 25);
            this.lblLampMode.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblLampMode.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblLampMode.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblLampMode.TabIndex = 23;
            this.lblLampMode.Values.Text = "Lamp Mode:";
            // 
            // modeChoices
            // 
            this.modeChoices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeChoices.DropDownWidth = 115;
            this.modeChoices.Location = new System.Drawing.Point(94, 17);
            this.modeChoices.Name = "modeChoices";
            this.modeChoices.Size = new System.Drawing.Size(152, 22);
            this.modeChoices.TabIndex = 22;
            this.modeChoices.SelectedIndexChanged += new System.EventHandler(this.modeChoices_SelectedIndexChanged);
            // 
            // Lamp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.backPanel);
            this.Name = "Lamp";
            this.Size = new System.Drawing.Size(859, 590);
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.kryptonHeaderGroupPowerLampHistory.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupPowerLampHistory.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerLampHistory)).EndInit();
            this.kryptonHeaderGroupPowerLampHistory.ResumeLayout(false);
            this.kryptonHeaderGroupPowerLampMode.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupPowerLampMode.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerLampMode)).EndInit();
            this.kryptonHeaderGroupPowerLampMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
