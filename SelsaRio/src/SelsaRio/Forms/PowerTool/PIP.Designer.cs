namespace SelsaRio.Forms.PowerTool
{
    partial class PIP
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
			this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.kryptonHeaderGroupPowerControlPIPImage = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.brightnessBar = new ZenrolioLib.Utility.ZenrolioScrollBar();
			this.contrastBar = new ZenrolioLib.Utility.ZenrolioScrollBar();
			this.gammaBar = new ZenrolioLib.Utility.ZenrolioScrollBar();
			this.gammaControl = new SelsaRio.Forms.PowerTool.SubTabs.DblValueControl();
			this.brightnessControl = new SelsaRio.Forms.PowerTool.SubTabs.DblValueControl();
			this.contrastControl = new SelsaRio.Forms.PowerTool.SubTabs.DblValueControl();
			this.lblGamma = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblContrast = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblBrightness = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonHeaderGroupPowerControlSizeAndPos = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.horizontalPositionControl = new SelsaRio.Forms.PowerTool.SubTabs.IntValueControl();
			this.borderWidthBar = new ZenrolioLib.Utility.ZenrolioScrollBar();
			this.sizeBar = new ZenrolioLib.Utility.ZenrolioScrollBar();
			this.hPosBar = new ZenrolioLib.Utility.ZenrolioScrollBar();
			this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.verticalPositionControl = new SelsaRio.Forms.PowerTool.SubTabs.IntValueControl();
			this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.posCombo = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.posPresets = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.sizeControl = new SelsaRio.Forms.PowerTool.SubTabs.IntValueControl();
			this.borderWidthControl = new SelsaRio.Forms.PowerTool.SubTabs.IntValueControl();
			this.vPosBar = new ZenrolioLib.Utility.ZenrolioScrollBar();
			this.kryptonHeaderGroupPowerControlSource = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblProjname = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.inputSignalComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.swapButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonHeaderGroupPowerControlPIP = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.warningLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.chkEnable = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
			this.backPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlPIPImage)).BeginInit();
			this.kryptonHeaderGroupPowerControlPIPImage.Panel.SuspendLayout();
			this.kryptonHeaderGroupPowerControlPIPImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlSizeAndPos)).BeginInit();
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.SuspendLayout();
			this.kryptonHeaderGroupPowerControlSizeAndPos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlSource)).BeginInit();
			this.kryptonHeaderGroupPowerControlSource.Panel.SuspendLayout();
			this.kryptonHeaderGroupPowerControlSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlPIP)).BeginInit();
			this.kryptonHeaderGroupPowerControlPIP.Panel.SuspendLayout();
			this.kryptonHeaderGroupPowerControlPIP.SuspendLayout();
			this.SuspendLayout();
			// 
			// backPanel
			// 
			this.backPanel.Controls.Add(this.kryptonHeaderGroupPowerControlPIPImage);
			this.backPanel.Controls.Add(this.kryptonHeaderGroupPowerControlSizeAndPos);
			this.backPanel.Controls.Add(this.kryptonHeaderGroupPowerControlSource);
			this.backPanel.Controls.Add(this.kryptonHeaderGroupPowerControlPIP);
			this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backPanel.Location = new System.Drawing.Point(0, 0);
			this.backPanel.Name = "backPanel";
			this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlToolTip;
			this.backPanel.Size = new System.Drawing.Size(714, 370);
			this.backPanel.TabIndex = 0;
			// 
			// kryptonHeaderGroupPowerControlPIPImage
			// 
			this.kryptonHeaderGroupPowerControlPIPImage.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlToolTip;
			this.kryptonHeaderGroupPowerControlPIPImage.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
			this.kryptonHeaderGroupPowerControlPIPImage.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroupPowerControlPIPImage.Location = new System.Drawing.Point(373, 134);
			this.kryptonHeaderGroupPowerControlPIPImage.Name = "kryptonHeaderGroupPowerControlPIPImage";
			// 
			// kryptonHeaderGroupPowerControlPIPImage.Panel
			// 
			this.kryptonHeaderGroupPowerControlPIPImage.Panel.Controls.Add(this.brightnessBar);
			this.kryptonHeaderGroupPowerControlPIPImage.Panel.Controls.Add(this.contrastBar);
			this.kryptonHeaderGroupPowerControlPIPImage.Panel.Controls.Add(this.gammaBar);
			this.kryptonHeaderGroupPowerControlPIPImage.Panel.Controls.Add(this.gammaControl);
			this.kryptonHeaderGroupPowerControlPIPImage.Panel.Controls.Add(this.brightnessControl);
			this.kryptonHeaderGroupPowerControlPIPImage.Panel.Controls.Add(this.contrastControl);
			this.kryptonHeaderGroupPowerControlPIPImage.Panel.Controls.Add(this.lblGamma);
			this.kryptonHeaderGroupPowerControlPIPImage.Panel.Controls.Add(this.lblContrast);
			this.kryptonHeaderGroupPowerControlPIPImage.Panel.Controls.Add(this.lblBrightness);
			this.kryptonHeaderGroupPowerControlPIPImage.Size = new System.Drawing.Size(336, 224);
			this.kryptonHeaderGroupPowerControlPIPImage.TabIndex = 18;
			this.kryptonHeaderGroupPowerControlPIPImage.ValuesPrimary.Heading = "PIP Image";
			this.kryptonHeaderGroupPowerControlPIPImage.ValuesPrimary.Image = null;
			// 
			// brightnessBar
			// 
			this.brightnessBar.BackColor = System.Drawing.Color.Transparent;
			this.brightnessBar.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.brightnessBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.brightnessBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.brightnessBar.LargeChange = ((uint)(5u));
			this.brightnessBar.Location = new System.Drawing.Point(80, 87);
			this.brightnessBar.Name = "brightnessBar";
			this.brightnessBar.Size = new System.Drawing.Size(211, 21);
			this.brightnessBar.SmallChange = ((uint)(1u));
			this.brightnessBar.TabIndex = 9;
			this.brightnessBar.Text = "zenrolioScrollBar1";
			this.brightnessBar.TextConversionFactor = 1;
			this.brightnessBar.TextFrequency = 100;
			this.brightnessBar.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(192)))), ((int)(((byte)(216)))));
			this.brightnessBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
			this.brightnessBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
			this.brightnessBar.TickFrequency = 50;
			this.brightnessBar.Visible = false;
			this.brightnessBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.brightnessBar_MouseUp);
			// 
			// contrastBar
			// 
			this.contrastBar.BackColor = System.Drawing.Color.Transparent;
			this.contrastBar.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.contrastBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.contrastBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.contrastBar.LargeChange = ((uint)(5u));
			this.contrastBar.Location = new System.Drawing.Point(80, 31);
			this.contrastBar.Name = "contrastBar";
			this.contrastBar.Size = new System.Drawing.Size(211, 21);
			this.contrastBar.SmallChange = ((uint)(1u));
			this.contrastBar.TabIndex = 8;
			this.contrastBar.Text = "contrastBar";
			this.contrastBar.TextConversionFactor = 1;
			this.contrastBar.TextFrequency = 100;
			this.contrastBar.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(192)))), ((int)(((byte)(216)))));
			this.contrastBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
			this.contrastBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
			this.contrastBar.TickFrequency = 50;
			this.contrastBar.Visible = false;
			this.contrastBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contrastBar_MouseUp);
			// 
			// gammaBar
			// 
			this.gammaBar.BackColor = System.Drawing.Color.Transparent;
			this.gammaBar.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.gammaBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.gammaBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.gammaBar.LargeChange = ((uint)(5u));
			this.gammaBar.Location = new System.Drawing.Point(80, 142);
			this.gammaBar.Name = "gammaBar";
			this.gammaBar.Size = new System.Drawing.Size(211, 21);
			this.gammaBar.SmallChange = ((uint)(1u));
			this.gammaBar.TabIndex = 10;
			this.gammaBar.Text = "zenrolioScrollBar1";
			this.gammaBar.TextConversionFactor = 1;
			this.gammaBar.TextFrequency = 100;
			this.gammaBar.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(192)))), ((int)(((byte)(216)))));
			this.gammaBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
			this.gammaBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
			this.gammaBar.TickFrequency = 50;
			this.gammaBar.Visible = false;
			this.gammaBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gammaBar_MouseUp);
			// 
			// gammaControl
			// 
			this.gammaControl.DeviceMonitorManager = null;
			this.gammaControl.ForceRefreshNextUpdate = false;
			this.gammaControl.LabelDisplayPercentage = 1;
			this.gammaControl.LabelText = "Gamma:";
			this.gammaControl.Location = new System.Drawing.Point(80, 142);
			this.gammaControl.Name = "gammaControl";
			this.gammaControl.ParentTab = null;
			this.gammaControl.Size = new System.Drawing.Size(251, 48);
			this.gammaControl.SliderDisplayPercentage = 80;
			this.gammaControl.TabIndex = 10;
			this.gammaControl.TextBoxDecimalPlaces = 1;
			this.gammaControl.TextDisplayPercentage = 15;
			this.gammaControl.UpdatingPanel = false;
			this.gammaControl.Values = null;
			// 
			// brightnessControl
			// 
			this.brightnessControl.DeviceMonitorManager = null;
			this.brightnessControl.ForceRefreshNextUpdate = false;
			this.brightnessControl.LabelDisplayPercentage = 1;
			this.brightnessControl.LabelText = "Brightness:";
			this.brightnessControl.Location = new System.Drawing.Point(80, 86);
			this.brightnessControl.Name = "brightnessControl";
			this.brightnessControl.ParentTab = null;
			this.brightnessControl.Size = new System.Drawing.Size(251, 48);
			this.brightnessControl.SliderDisplayPercentage = 80;
			this.brightnessControl.TabIndex = 9;
			this.brightnessControl.TextBoxDecimalPlaces = 1;
			this.brightnessControl.TextDisplayPercentage = 15;
			this.brightnessControl.UpdatingPanel = false;
			this.brightnessControl.Values = null;
			// 
			// contrastControl
			// 
			this.contrastControl.DeviceMonitorManager = null;
			this.contrastControl.ForceRefreshNextUpdate = false;
			this.contrastControl.LabelDisplayPercentage = 1;
			this.contrastControl.LabelText = "Contrast:";
			this.contrastControl.Location = new System.Drawing.Point(80, 30);
			this.contrastControl.Name = "contrastControl";
			this.contrastControl.ParentTab = null;
			this.contrastControl.Size = new System.Drawing.Size(251, 48);
			this.contrastControl.SliderDisplayPercentage = 80;
			this.contrastControl.TabIndex = 8;
			this.contrastControl.TextBoxDecimalPlaces = 1;
			this.contrastControl.TextDisplayPercentage = 15;
			this.contrastControl.UpdatingPanel = false;
			this.contrastControl.Values = null;
			// 
			// lblGamma
			// 
			this.lblGamma.AutoSize = false;
			this.lblGamma.Location = new System.Drawing.Point(2, 141);
			this.lblGamma.Name = "lblGamma";
			this.lblGamma.Size = new System.Drawing.Size(71, 23);
			this.lblGamma.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.lblGamma.TabIndex = 28;
			this.lblGamma.TabStop = false;
			this.lblGamma.Values.Text = "Gamma:";
			// 
			// lblContrast
			// 
			this.lblContrast.AutoSize = false;
			this.lblContrast.Location = new System.Drawing.Point(3, 29);
			this.lblContrast.Name = "lblContrast";
			this.lblContrast.Size = new System.Drawing.Size(71, 23);
			this.lblContrast.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.lblContrast.TabIndex = 30;
			this.lblContrast.TabStop = false;
			this.lblContrast.Values.Text = "Contrast:";
			// 
			// lblBrightness
			// 
			this.lblBrightness.AutoSize = false;
			this.lblBrightness.Location = new System.Drawing.Point(3, 85);
			this.lblBrightness.Name = "lblBrightness";
			this.lblBrightness.Size = new System.Drawing.Size(71, 23);
			this.lblBrightness.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.lblBrightness.TabIndex = 29;
			this.lblBrightness.TabStop = false;
			this.lblBrightness.Values.Text = "Brightness:";
			// 
			// kryptonHeaderGroupPowerControlSizeAndPos
			// 
			this.kryptonHeaderGroupPowerControlSizeAndPos.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlToolTip;
			this.kryptonHeaderGroupPowerControlSizeAndPos.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
			this.kryptonHeaderGroupPowerControlSizeAndPos.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroupPowerControlSizeAndPos.Location = new System.Drawing.Point(3, 134);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Name = "kryptonHeaderGroupPowerControlSizeAndPos";
			// 
			// kryptonHeaderGroupPowerControlSizeAndPos.Panel
			// 
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.horizontalPositionControl);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.borderWidthBar);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.sizeBar);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.hPosBar);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.kryptonLabel7);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.kryptonLabel6);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.verticalPositionControl);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.kryptonLabel5);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.posCombo);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.posPresets);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.sizeControl);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.borderWidthControl);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.Controls.Add(this.vPosBar);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Size = new System.Drawing.Size(364, 224);
			this.kryptonHeaderGroupPowerControlSizeAndPos.TabIndex = 2;
			this.kryptonHeaderGroupPowerControlSizeAndPos.ValuesPrimary.Heading = "Size and Position";
			this.kryptonHeaderGroupPowerControlSizeAndPos.ValuesPrimary.Image = null;
			// 
			// horizontalPositionControl
			// 
			this.horizontalPositionControl.DeviceMonitorManager = null;
			this.horizontalPositionControl.ForceRefreshNextUpdate = false;
			this.horizontalPositionControl.LabelDisplayPercentage = 1;
			this.horizontalPositionControl.LabelText = "Red X";
			this.horizontalPositionControl.Location = new System.Drawing.Point(98, 34);
			this.horizontalPositionControl.Name = "horizontalPositionControl";
			this.horizontalPositionControl.ParentTab = null;
			this.horizontalPositionControl.Size = new System.Drawing.Size(254, 48);
			this.horizontalPositionControl.SliderDisplayPercentage = 80;
			this.horizontalPositionControl.TabIndex = 4;
			this.horizontalPositionControl.TextDisplayPercentage = 15;
			this.horizontalPositionControl.UpdatingPanel = false;
			this.horizontalPositionControl.Values = null;
			// 
			// borderWidthBar
			// 
			this.borderWidthBar.BackColor = System.Drawing.Color.Transparent;
			this.borderWidthBar.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.borderWidthBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.borderWidthBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.borderWidthBar.LargeChange = ((uint)(5u));
			this.borderWidthBar.Location = new System.Drawing.Point(102, 143);
			this.borderWidthBar.Name = "borderWidthBar";
			this.borderWidthBar.Size = new System.Drawing.Size(206, 21);
			this.borderWidthBar.SmallChange = ((uint)(1u));
			this.borderWidthBar.TabIndex = 6;
			this.borderWidthBar.Text = "zenrolioScrollBar1";
			this.borderWidthBar.TextConversionFactor = 1;
			this.borderWidthBar.TextFrequency = 100;
			this.borderWidthBar.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(192)))), ((int)(((byte)(216)))));
			this.borderWidthBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
			this.borderWidthBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
			this.borderWidthBar.TickFrequency = 50;
			this.borderWidthBar.Visible = false;
			this.borderWidthBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.borderWidthBar_MouseUp);
			// 
			// sizeBar
			// 
			this.sizeBar.BackColor = System.Drawing.Color.Transparent;
			this.sizeBar.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.sizeBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.sizeBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.sizeBar.LargeChange = ((uint)(5u));
			this.sizeBar.Location = new System.Drawing.Point(102, 88);
			this.sizeBar.Name = "sizeBar";
			this.sizeBar.Size = new System.Drawing.Size(206, 21);
			this.sizeBar.SmallChange = ((uint)(1u));
			this.sizeBar.TabIndex = 5;
			this.sizeBar.Text = "zenrolioScrollBar1";
			this.sizeBar.TextConversionFactor = 1;
			this.sizeBar.TextFrequency = 100;
			this.sizeBar.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(192)))), ((int)(((byte)(216)))));
			this.sizeBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
			this.sizeBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
			this.sizeBar.TickFrequency = 50;
			this.sizeBar.Visible = false;
			this.sizeBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sizeBar_MouseUp);
			// 
			// hPosBar
			// 
			this.hPosBar.BackColor = System.Drawing.Color.Transparent;
			this.hPosBar.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.hPosBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.hPosBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.hPosBar.LargeChange = ((uint)(5u));
			this.hPosBar.Location = new System.Drawing.Point(112, 38);
			this.hPosBar.Name = "hPosBar";
			this.hPosBar.Size = new System.Drawing.Size(190, 21);
			this.hPosBar.SmallChange = ((uint)(1u));
			this.hPosBar.TabIndex = 4;
			this.hPosBar.Text = "zenrolioScrollBar1";
			this.hPosBar.TextConversionFactor = 1;
			this.hPosBar.TextFrequency = 100;
			this.hPosBar.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(192)))), ((int)(((byte)(216)))));
			this.hPosBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
			this.hPosBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
			this.hPosBar.TickFrequency = 50;
			this.hPosBar.Visible = false;
			this.hPosBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.hPosBar_MouseUp);
			// 
			// kryptonLabel7
			// 
			this.kryptonLabel7.AutoSize = false;
			this.kryptonLabel7.Location = new System.Drawing.Point(3, 7);
			this.kryptonLabel7.Name = "kryptonLabel7";
			this.kryptonLabel7.Size = new System.Drawing.Size(97, 19);
			this.kryptonLabel7.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kryptonLabel7.TabIndex = 18;
			this.kryptonLabel7.TabStop = false;
			this.kryptonLabel7.Values.Text = "Position Presets:";
			// 
			// kryptonLabel6
			// 
			this.kryptonLabel6.AutoSize = false;
			this.kryptonLabel6.Location = new System.Drawing.Point(15, 141);
			this.kryptonLabel6.Name = "kryptonLabel6";
			this.kryptonLabel6.Size = new System.Drawing.Size(77, 42);
			this.kryptonLabel6.StateCommon.LongText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
			this.kryptonLabel6.StateCommon.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			this.kryptonLabel6.StateCommon.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
			this.kryptonLabel6.StateCommon.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kryptonLabel6.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kryptonLabel6.TabIndex = 19;
			this.kryptonLabel6.TabStop = false;
			this.kryptonLabel6.Values.Text = "PIP Border\r\nWidth:";
			// 
			// verticalPositionControl
			// 
			this.verticalPositionControl.DeviceMonitorManager = null;
			this.verticalPositionControl.ForceRefreshNextUpdate = false;
			this.verticalPositionControl.LabelDisplayPercentage = 1;
			this.verticalPositionControl.LabelText = "Red X";
			this.verticalPositionControl.Location = new System.Drawing.Point(108, 34);
			this.verticalPositionControl.Name = "verticalPositionControl";
			this.verticalPositionControl.ParentTab = null;
			this.verticalPositionControl.Size = new System.Drawing.Size(194, 40);
			this.verticalPositionControl.SliderDisplayPercentage = 80;
			this.verticalPositionControl.TabIndex = 4;
			this.verticalPositionControl.TextDisplayPercentage = 15;
			this.verticalPositionControl.UpdatingPanel = false;
			this.verticalPositionControl.Values = null;
			// 
			// kryptonLabel5
			// 
			this.kryptonLabel5.AutoSize = false;
			this.kryptonLabel5.Location = new System.Drawing.Point(36, 86);
			this.kryptonLabel5.Name = "kryptonLabel5";
			this.kryptonLabel5.Size = new System.Drawing.Size(58, 23);
			this.kryptonLabel5.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kryptonLabel5.TabIndex = 20;
			this.kryptonLabel5.TabStop = false;
			this.kryptonLabel5.Values.Text = "PIP Size:";
			// 
			// posCombo
			// 
			this.posCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.posCombo.DropDownWidth = 115;
			this.posCombo.Location = new System.Drawing.Point(3, 38);
			this.posCombo.Name = "posCombo";
			this.posCombo.Size = new System.Drawing.Size(89, 22);
			this.posCombo.TabIndex = 3;
			this.posCombo.SelectedIndexChanged += new System.EventHandler(this.posCombo_SelectedIndexChanged);
			// 
			// posPresets
			// 
			this.posPresets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.posPresets.DropDownWidth = 115;
			this.posPresets.Location = new System.Drawing.Point(102, 4);
			this.posPresets.Name = "posPresets";
			this.posPresets.Size = new System.Drawing.Size(115, 22);
			this.posPresets.TabIndex = 2;
			this.posPresets.SelectedIndexChanged += new System.EventHandler(this.posPresets_SelectedIndexChanged);
			// 
			// sizeControl
			// 
			this.sizeControl.DeviceMonitorManager = null;
			this.sizeControl.ForceRefreshNextUpdate = false;
			this.sizeControl.LabelDisplayPercentage = 1;
			this.sizeControl.LabelText = "Red X";
			this.sizeControl.Location = new System.Drawing.Point(98, 86);
			this.sizeControl.Name = "sizeControl";
			this.sizeControl.ParentTab = null;
			this.sizeControl.Size = new System.Drawing.Size(254, 48);
			this.sizeControl.SliderDisplayPercentage = 80;
			this.sizeControl.TabIndex = 5;
			this.sizeControl.TextDisplayPercentage = 15;
			this.sizeControl.UpdatingPanel = false;
			this.sizeControl.Values = null;
			// 
			// borderWidthControl
			// 
			this.borderWidthControl.DeviceMonitorManager = null;
			this.borderWidthControl.ForceRefreshNextUpdate = false;
			this.borderWidthControl.LabelDisplayPercentage = 1;
			this.borderWidthControl.LabelText = "Red X";
			this.borderWidthControl.Location = new System.Drawing.Point(98, 142);
			this.borderWidthControl.Name = "borderWidthControl";
			this.borderWidthControl.ParentTab = null;
			this.borderWidthControl.Size = new System.Drawing.Size(254, 48);
			this.borderWidthControl.SliderDisplayPercentage = 80;
			this.borderWidthControl.TabIndex = 6;
			this.borderWidthControl.TextDisplayPercentage = 15;
			this.borderWidthControl.UpdatingPanel = false;
			this.borderWidthControl.Values = null;
			// 
			// vPosBar
			// 
			this.vPosBar.BackColor = System.Drawing.Color.Transparent;
			this.vPosBar.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.vPosBar.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
			this.vPosBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.vPosBar.LargeChange = ((uint)(5u));
			this.vPosBar.Location = new System.Drawing.Point(102, 38);
			this.vPosBar.Name = "vPosBar";
			this.vPosBar.Size = new System.Drawing.Size(206, 21);
			this.vPosBar.SmallChange = ((uint)(1u));
			this.vPosBar.TabIndex = 4;
			this.vPosBar.Text = "zenrolioScrollBar1";
			this.vPosBar.TextConversionFactor = 1;
			this.vPosBar.TextFrequency = 100;
			this.vPosBar.ThumbInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(182)))), ((int)(((byte)(192)))), ((int)(((byte)(216)))));
			this.vPosBar.ThumbOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
			this.vPosBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
			this.vPosBar.TickFrequency = 50;
			this.vPosBar.Visible = false;
			this.vPosBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.vPosBar_MouseUp);
			// 
			// kryptonHeaderGroupPowerControlSource
			// 
			this.kryptonHeaderGroupPowerControlSource.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlToolTip;
			this.kryptonHeaderGroupPowerControlSource.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
			this.kryptonHeaderGroupPowerControlSource.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroupPowerControlSource.Location = new System.Drawing.Point(373, 3);
			this.kryptonHeaderGroupPowerControlSource.Name = "kryptonHeaderGroupPowerControlSource";
			// 
			// kryptonHeaderGroupPowerControlSource.Panel
			// 
			this.kryptonHeaderGroupPowerControlSource.Panel.Controls.Add(this.kryptonLabel1);
			this.kryptonHeaderGroupPowerControlSource.Panel.Controls.Add(this.lblProjname);
			this.kryptonHeaderGroupPowerControlSource.Panel.Controls.Add(this.inputSignalComboBox);
			this.kryptonHeaderGroupPowerControlSource.Panel.Controls.Add(this.swapButton);
			this.kryptonHeaderGroupPowerControlSource.Size = new System.Drawing.Size(336, 125);
			this.kryptonHeaderGroupPowerControlSource.TabIndex = 16;
			this.kryptonHeaderGroupPowerControlSource.ValuesPrimary.Heading = "Source";
			this.kryptonHeaderGroupPowerControlSource.ValuesPrimary.Image = null;
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.AutoSize = false;
			this.kryptonLabel1.Location = new System.Drawing.Point(12, 58);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Size = new System.Drawing.Size(152, 30);
			this.kryptonLabel1.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.kryptonLabel1.TabIndex = 0;
			this.kryptonLabel1.TabStop = false;
			this.kryptonLabel1.Values.Text = "PIP Input Signal:";
			// 
			// lblProjname
			// 
			this.lblProjname.AutoSize = false;
			this.lblProjname.Location = new System.Drawing.Point(12, 19);
			this.lblProjname.Name = "lblProjname";
			this.lblProjname.Size = new System.Drawing.Size(152, 33);
			this.lblProjname.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.lblProjname.TabIndex = 1;
			this.lblProjname.TabStop = false;
			this.lblProjname.Values.Text = "Main and PIP Images:";
			// 
			// inputSignalComboBox
			// 
			this.inputSignalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inputSignalComboBox.DropDownWidth = 115;
			this.inputSignalComboBox.Location = new System.Drawing.Point(170, 55);
			this.inputSignalComboBox.Name = "inputSignalComboBox";
			this.inputSignalComboBox.Size = new System.Drawing.Size(153, 22);
			this.inputSignalComboBox.TabIndex = 18;
			this.inputSignalComboBox.SelectedIndexChanged += new System.EventHandler(this.inputSignalComboBox_SelectedIndexChanged);
			// 
			// swapButton
			// 
			this.swapButton.Location = new System.Drawing.Point(170, 19);
			this.swapButton.Name = "swapButton";
			this.swapButton.Size = new System.Drawing.Size(82, 29);
			this.swapButton.TabIndex = 7;
			this.swapButton.Values.Text = "SWAP";
			this.swapButton.Click += new System.EventHandler(this.swapButton_Click);
			// 
			// kryptonHeaderGroupPowerControlPIP
			// 
			this.kryptonHeaderGroupPowerControlPIP.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlToolTip;
			this.kryptonHeaderGroupPowerControlPIP.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
			this.kryptonHeaderGroupPowerControlPIP.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroupPowerControlPIP.Location = new System.Drawing.Point(3, 3);
			this.kryptonHeaderGroupPowerControlPIP.Name = "kryptonHeaderGroupPowerControlPIP";
			// 
			// kryptonHeaderGroupPowerControlPIP.Panel
			// 
			this.kryptonHeaderGroupPowerControlPIP.Panel.Controls.Add(this.warningLabel1);
			this.kryptonHeaderGroupPowerControlPIP.Panel.Controls.Add(this.chkEnable);
			this.kryptonHeaderGroupPowerControlPIP.Size = new System.Drawing.Size(364, 125);
			this.kryptonHeaderGroupPowerControlPIP.TabIndex = 1;
			this.kryptonHeaderGroupPowerControlPIP.ValuesPrimary.Heading = "Picture In Picture";
			this.kryptonHeaderGroupPowerControlPIP.ValuesPrimary.Image = null;
			// 
			// warningLabel1
			// 
			this.warningLabel1.AutoSize = false;
			this.warningLabel1.Location = new System.Drawing.Point(68, 55);
			this.warningLabel1.Name = "warningLabel1";
			this.warningLabel1.Size = new System.Drawing.Size(226, 33);
			this.warningLabel1.StateNormal.LongText.Color1 = System.Drawing.Color.Red;
			this.warningLabel1.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
			this.warningLabel1.TabIndex = 0;
			this.warningLabel1.TabStop = false;
			this.warningLabel1.Values.Text = "Warning: No Active Video Signal\r\n\t\t\t\tImage Settings Controls Disabled";
			this.warningLabel1.Visible = false;
			// 
			// chkEnable
			// 
			this.chkEnable.Location = new System.Drawing.Point(112, 19);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(144, 19);
			this.chkEnable.TabIndex = 1;
			this.chkEnable.Values.Text = "Enable Picture In Picture";
			this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
			// 
			// PIP
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.backPanel);
			this.Name = "PIP";
			this.Size = new System.Drawing.Size(714, 370);
			((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
			this.backPanel.ResumeLayout(false);
			this.kryptonHeaderGroupPowerControlPIPImage.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlPIPImage)).EndInit();
			this.kryptonHeaderGroupPowerControlPIPImage.ResumeLayout(false);
			this.kryptonHeaderGroupPowerControlSizeAndPos.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlSizeAndPos)).EndInit();
			this.kryptonHeaderGroupPowerControlSizeAndPos.ResumeLayout(false);
			this.kryptonHeaderGroupPowerControlSource.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlSource)).EndInit();
			this.kryptonHeaderGroupPowerControlSource.ResumeLayout(false);
			this.kryptonHeaderGroupPowerControlPIP.Panel.ResumeLayout(false);
			this.kryptonHeaderGroupPowerControlPIP.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerControlPIP)).EndInit();
			this.kryptonHeaderGroupPowerControlPIP.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkEnable;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupPowerControlPIP;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupPowerControlPIPImage;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupPowerControlSizeAndPos;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupPowerControlSource;
        private ComponentFactory.Krypton.Toolkit.KryptonButton swapButton;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox posCombo;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox posPresets;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox inputSignalComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblGamma;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBrightness;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblContrast;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblProjname;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel warningLabel1;
        private ZenrolioLib.Utility.ZenrolioScrollBar borderWidthBar;
        private ZenrolioLib.Utility.ZenrolioScrollBar vPosBar;
        private ZenrolioLib.Utility.ZenrolioScrollBar hPosBar;
        private ZenrolioLib.Utility.ZenrolioScrollBar sizeBar;
        private ZenrolioLib.Utility.ZenrolioScrollBar gammaBar;
        private ZenrolioLib.Utility.ZenrolioScrollBar brightnessBar;
        private ZenrolioLib.Utility.ZenrolioScrollBar contrastBar;
        private SelsaRio.Forms.PowerTool.SubTabs.IntValueControl verticalPositionControl;
        private SelsaRio.Forms.PowerTool.SubTabs.IntValueControl sizeControl;
        private SelsaRio.Forms.PowerTool.SubTabs.IntValueControl borderWidthControl;
        private SelsaRio.Forms.PowerTool.SubTabs.IntValueControl horizontalPositionControl;
        private SelsaRio.Forms.PowerTool.SubTabs.DblValueControl contrastControl;
        private SelsaRio.Forms.PowerTool.SubTabs.DblValueControl gammaControl;
        private SelsaRio.Forms.PowerTool.SubTabs.DblValueControl brightnessControl;
    }
}
