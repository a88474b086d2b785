namespace SelsaRio.Forms.ColorMatcher
{
    partial class ColorMatcher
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chromaticityControl = new ChromaticityPanel();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblWarning = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpApplyTo = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.userButtonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.user4RadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.user3RadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.user2RadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.user1RadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.grpGamut = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.undoButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.wyLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.byLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gyLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ryLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.wxLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.bxLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gxLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.rxLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.wRGBLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.bRGBLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gRGBLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.rRGBLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.yRGBLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.xRGBLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.applyButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpApplyTo)).BeginInit();
            this.grpApplyTo.Panel.SuspendLayout();
            this.grpApplyTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userButtonPanel)).BeginInit();
            this.userButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpGamut)).BeginInit();
            this.grpGamut.Panel.SuspendLayout();
            this.grpGamut.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chromaticityControl
            // 
            this.chromaticityControl.BackColor = System.Drawing.Color.White;
            this.chromaticityControl.DeviceMonitorManager = null;
            this.chromaticityControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chromaticityControl.ForceRefreshNextUpdate = false;
            this.chromaticityControl.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.chromaticityControl.Location = new System.Drawing.Point(3, 41);
            this.chromaticityControl.MaximumSize = new System.Drawing.Size(300, 325);
            this.chromaticityControl.Name = "chromaticityControl";
            this.chromaticityControl.ParentTab = null;
            this.chromaticityControl.Size = new System.Drawing.Size(298, 325);
            this.chromaticityControl.TabIndex = 0;
            this.chromaticityControl.UpdatingPanel = false;
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Blue;
            // 
            // backPanel
            // 
            this.backPanel.Controls.Add(this.tableLayoutPanel1);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.backPanel.Size = new System.Drawing.Size(770, 426);
            this.backPanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblWarning, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(770, 426);
            this.tableLayoutPanel1.TabIndex = 31;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = false;
            this.lblWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarning.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.Location = new System.Drawing.Point(3, 379);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(764, 44);
            this.lblWarning.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblWarning.StateCommon.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.lblWarning.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.lblWarning.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblWarning.StateNormal.LongText.Color1 = System.Drawing.Color.Red;
            this.lblWarning.StateNormal.LongText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblWarning.StateNormal.LongText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblWarning.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            this.lblWarning.StateNormal.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblWarning.StateNormal.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblWarning.TabIndex = 30;
            this.lblWarning.Values.Text = "WARNING:";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 304F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 396F));
            this.tableLayoutPanel2.Controls.Add(this.chromaticityControl, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(764, 370);
            this.tableLayoutPanel2.TabIndex = 31;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.grpApplyTo);
            this.panel1.Controls.Add(this.grpGamut);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(307, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(454, 326);
            this.panel1.TabIndex = 1;
            // 
            // grpApplyTo
            // 
            this.grpApplyTo.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.grpApplyTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpApplyTo.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.grpApplyTo.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.grpApplyTo.HeaderVisibleSecondary = false;
            this.grpApplyTo.Location = new System.Drawing.Point(278, 0);
            this.grpApplyTo.Name = "grpApplyTo";
            // 
            // grpApplyTo.Panel
            // 
            this.grpApplyTo.Panel.Controls.Add(this.userButtonPanel);
            this.grpApplyTo.Size = new System.Drawing.Size(116, 325);
            this.grpApplyTo.TabIndex = 12;
            this.grpApplyTo.Tag = "";
            this.grpApplyTo.ValuesPrimary.Heading = "Apply To...";
            this.grpApplyTo.ValuesPrimary.Image = null;
            // 
            // userButtonPanel
            // 
            this.userButtonPanel.Controls.Add(this.user4RadioButton);
            this.userButtonPanel.Controls.Add(this.user3RadioButton);
            this.userButtonPanel.Controls.Add(this.user2RadioButton);
            this.userButtonPanel.Controls.Add(this.user1RadioButton);
            this.userButtonPanel.Location = new System.Drawing.Point(12, 41);
            this.userButtonPanel.Name = "userButtonPanel";
            this.userButtonPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.userButtonPanel.Size = new System.Drawing.Size(90, 221);
            this.userButtonPanel.TabIndex = 11;
            // 
            // user4RadioButton
            // 
            this.user4RadioButton.Location = new System.Drawing.Point(18, 158);
            this.user4RadioButton.Name = "user4RadioButton";
            this.user4RadioButton.Size = new System.Drawing.Size(54, 19);
            this.user4RadioButton.TabIndex = 3;
            this.user4RadioButton.Values.Text = "User 4";
            this.user4RadioButton.CheckedChanged += new System.EventHandler(this.userRadioButtons_CheckedChanged);
            // 
            // user3RadioButton
            // 
            this.user3RadioButton.Location = new System.Drawing.Point(18, 120);
            this.user3RadioButton.Name = "user3RadioButton";
            this.user3RadioButton.Size = new System.Drawing.Size(54, 19);
            this.user3RadioButton.TabIndex = 2;
            this.user3RadioButton.Values.Text = "User 3";
            this.user3RadioButton.CheckedChanged += new System.EventHandler(this.userRadioButtons_CheckedChanged);
            // 
            // user2RadioButton
            // 
            this.user2RadioButton.Location = new System.Drawing.Point(18, 82);
            this.user2RadioButton.Name = "user2RadioButton";
            this.user2RadioButton.Size = new System.Drawing.Size(54, 19);
            this.user2RadioButton.TabIndex = 1;
            this.user2RadioButton.Values.Text = "User 2";
            this.user2RadioButton.CheckedChanged += new System.EventHandler(this.userRadioButtons_CheckedChanged);
            // 
            // user1RadioButton
            // 
            this.user1RadioButton.Location = new System.Drawing.Point(19, 44);
            this.user1RadioButton.Name = "user1RadioButton";
            this.user1RadioButton.Size = new System.Drawing.Size(54, 19);
            this.user1RadioButton.TabIndex = 0;
            this.user1RadioButton.Values.Text = "User 1";
            this.user1RadioButton.CheckedChanged += new System.EventHandler(this.userRadioButtons_CheckedChanged);
            // 
            // grpGamut
            // 
            this.grpGamut.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.grpGamut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpGamut.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.grpGamut.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.grpGamut.HeaderVisibleSecondary = false;
            this.grpGamut.Location = new System.Drawing.Point(3, 0);
            this.grpGamut.Name = "grpGamut";
            // 
            // grpGamut.Panel
            // 
            this.grpGamut.Panel.Controls.Add(this.undoButton);
            this.grpGamut.Panel.Controls.Add(this.wyLabel);
            this.grpGamut.Panel.Controls.Add(this.byLabel);
            this.grpGamut.Panel.Controls.Add(this.gyLabel);
            this.grpGamut.Panel.Controls.Add(this.ryLabel);
            this.grpGamut.Panel.Controls.Add(this.wxLabel);
            this.grpGamut.Panel.Controls.Add(this.bxLabel);
            this.grpGamut.Panel.Controls.Add(this.gxLabel);
            this.grpGamut.Panel.Controls.Add(this.rxLabel);
            this.grpGamut.Panel.Controls.Add(this.wRGBLabel);
            this.grpGamut.Panel.Controls.Add(this.bRGBLabel);
            this.grpGamut.Panel.Controls.Add(this.gRGBLabel);
            this.grpGamut.Panel.Controls.Add(this.rRGBLabel);
            this.grpGamut.Panel.Controls.Add(this.yRGBLabel);
            this.grpGamut.Panel.Controls.Add(this.xRGBLabel);
            this.grpGamut.Panel.Controls.Add(this.applyButton);
            this.grpGamut.Size = new System.Drawing.Size(269, 325);
            this.grpGamut.TabIndex = 10;
            this.grpGamut.Tag = "";
            this.grpGamut.ValuesPrimary.Heading = "Gamut";
            this.grpGamut.ValuesPrimary.Image = null;
            // 
            // undoButton
            // 
            this.undoButton.Enabled = false;
            this.undoButton.Location = new System.Drawing.Point(141, 236);
            this.undoButton.Name = "undoButton";
            this.undoButton.Size = new System.Drawing.Size(88, 32);
            this.undoButton.TabIndex = 15;
            this.undoButton.Values.Text = "Undo";
            this.undoButton.Click += new System.EventHandler(this.undoButton_Click);
            // 
            // wyLabel
            // 
            this.wyLabel.Location = new System.Drawing.Point(162, 196);
            this.wyLabel.Name = "wyLabel";
            this.wyLabel.Size = new System.Drawing.Size(15, 19);
            this.wyLabel.TabIndex = 14;
            this.wyLabel.Values.Text = "*";
            // 
            // byLabel
            // 
            this.byLabel.Location = new System.Drawing.Point(162, 160);
            this.byLabel.Name = "byLabel";
            this.byLabel.Size = new System.Drawing.Size(15, 19);
            this.byLabel.TabIndex = 13;
            this.byLabel.Values.Text = "*";
            // 
            // gyLabel
            // 
            this.gyLabel.Location = new System.Drawing.Point(162, 120);
            this.gyLabel.Name = "gyLabel";
            this.gyLabel.Size = new System.Drawing.Size(15, 19);
            this.gyLabel.TabIndex = 12;
            this.gyLabel.Values.Text = "*";
            // 
            // ryLabel
            // 
            this.ryLabel.Location = new System.Drawing.Point(162, 75);
            this.ryLabel.Name = "ryLabel";
            this.ryLabel.Size = new System.Drawing.Size(15, 19);
            this.ryLabel.TabIndex = 11;
            this.ryLabel.Values.Text = "*";
            // 
            // wxLabel
            // 
            this.wxLabel.Location = new System.Drawing.Point(108, 196);
            this.wxLabel.Name = "wxLabel";
            this.wxLabel.Size = new System.Drawing.Size(15, 19);
            this.wxLabel.TabIndex = 10;
            this.wxLabel.Values.Text = "*";
            // 
            // bxLabel
            // 
            this.bxLabel.Location = new System.Drawing.Point(108, 160);
            this.bxLabel.Name = "bxLabel";
            this.bxLabel.Size = new System.Drawing.Size(15, 19);
            this.bxLabel.TabIndex = 9;
            this.bxLabel.Values.Text = "*";
            // 
            // gxLabel
            // 
            this.gxLabel.Location = new System.Drawing.Point(108, 120);
            this.gxLabel.Name = "gxLabel";
            this.gxLabel.Size = new System.Drawing.Size(15, 19);
            this.gxLabel.TabIndex = 8;
            this.gxLabel.Values.Text = "*";
            // 
            // rxLabel
            // 
            this.rxLabel.Location = new System.Drawing.Point(108, 75);
            this.rxLabel.Name = "rxLabel";
            this.rxLabel.Size = new System.Drawing.Size(15, 19);
            this.rxLabel.TabIndex = 7;
            this.rxLabel.Values.Text = "*";
            // 
            // wRGBLabel
            // 
            this.wRGBLabel.Location = new System.Drawing.Point(55, 196);
            this.wRGBLabel.Name = "wRGBLabel";
            this.wRGBLabel.Size = new System.Drawing.Size(21, 19);
            this.wRGBLabel.TabIndex = 6;
            this.wRGBLabel.Values.Text = "W";
            // 
            // bRGBLabel
            // 
            this.bRGBLabel.Location = new System.Drawing.Point(55, 160);
            this.bRGBLabel.Name = "bRGBLabel";
            this.bRGBLabel.Size = new System.Drawing.Size(17, 19);
            this.bRGBLabel.TabIndex = 5;
            this.bRGBLabel.Values.Text = "B";
            // 
            // gRGBLabel
            // 
            this.gRGBLabel.Location = new System.Drawing.Point(55, 120);
            this.gRGBLabel.Name = "gRGBLabel";
            this.gRGBLabel.Size = new System.Drawing.Size(18, 19);
            this.gRGBLabel.TabIndex = 4;
            this.gRGBLabel.Values.Text = "G";
            // 
            // rRGBLabel
            // 
            this.rRGBLabel.Location = new System.Drawing.Point(55, 75);
            this.rRGBLabel.Name = "rRGBLabel";
            this.rRGBLabel.Size = new System.Drawing.Size(17, 19);
            this.rRGBLabel.TabIndex = 3;
            this.rRGBLabel.Values.Text = "R";
            // 
            // yRGBLabel
            // 
            this.yRGBLabel.Location = new System.Drawing.Point(162, 34);
            this.yRGBLabel.Name = "yRGBLabel";
            this.yRGBLabel.Size = new System.Drawing.Size(16, 19);
            this.yRGBLabel.TabIndex = 2;
            this.yRGBLabel.Values.Text = "Y";
            // 
            // xRGBLabel
            // 
            this.xRGBLabel.Location = new System.Drawing.Point(108, 34);
            this.xRGBLabel.Name = "xRGBLabel";
            this.xRGBLabel.Size = new System.Drawing.Size(17, 19);
            this.xRGBLabel.TabIndex = 1;
            this.xRGBLabel.Values.Text = "X";
            // 
            // applyButton
            // 
            this.applyButton.Enabled = false;
            this.applyButton.Location = new System.Drawing.Point(37, 236);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(88, 32);
            this.applyButton.TabIndex = 0;
            this.applyButton.Values.Text = "Apply";
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // panel2
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(755, 32);
            this.panel2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(420, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "NOTE: Color Matcher uses the \'Max Drives\' colour Gamut to calculate a common gamut" +
                "";
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // ColorMatcher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backPanel);
            this.Name = "ColorMatcher";
            this.Size = new System.Drawing.Size(770, 426);
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpApplyTo.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpApplyTo)).EndInit();
            this.grpApplyTo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userButtonPanel)).EndInit();
            this.userButtonPanel.ResumeLayout(false);
            this.userButtonPanel.PerformLayout();
            this.grpGamut.Panel.ResumeLayout(false);
            this.grpGamut.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpGamut)).EndInit();
            this.grpGamut.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private ChromaticityPanel chromaticityControl;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup grpGamut;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel userButtonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton user4RadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton user3RadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton user2RadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton user1RadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton applyButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel xRGBLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel wyLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel byLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel gyLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel ryLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel wxLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel bxLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel gxLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel rxLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel wRGBLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel bRGBLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel gRGBLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel rRGBLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel yRGBLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton undoButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblWarning;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup grpApplyTo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
    }
}
