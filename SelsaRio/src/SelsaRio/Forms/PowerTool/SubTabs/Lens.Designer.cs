namespace SelsaRio.Forms.PowerTool.SubTabs
{
    partial class Lens
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnVerticalDown;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnVerticalUp;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnHorizontalRight;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnHorizontalLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLensVertical;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLensHorizontal;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLensZoom;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLensFocus;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkEnableLensControl;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnFocusLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnFocusRight;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnZoomRight;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnZoomLeft;
        private IntValueControl focusSliderControl;
        private IntValueControl zoomSliderControl;
        private IntValueControl horizontalOffsetControl;
        private IntValueControl verticalOffsetControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;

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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnVerticalUp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnVerticalDown = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.focusSliderControl = new IntValueControl();
            this.zoomSliderControl = new IntValueControl();
            this.horizontalOffsetControl = new IntValueControl();
            this.verticalOffsetControl = new IntValueControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnZoomLeft = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnZoomRight = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnHorizontalLeft = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnHorizontalRight = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFocusLeft = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnFocusRight = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lblLensVertical = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLensFocus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLensHorizontal = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblLensZoom = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkEnableLensControl = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();

            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            this.backPanel.PanelBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)53;
            this.backPanel.Size = new System.Drawing.Size(494, 350);
            this.backPanel.TabIndex = 0;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.focusSliderControl, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.zoomSliderControl, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.horizontalOffsetControl, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.verticalOffsetControl, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLensVertical, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblLensFocus, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLensHorizontal, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblLensZoom, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkEnableLensControl, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(494, 350);
            this.tableLayoutPanel1.TabIndex = 43;
            //
            // panel4
            //
            this.panel4.Controls.Add(this.btnVerticalUp);
            this.panel4.Controls.Add(this.btnVerticalDown);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(73, 264);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(421, 30);
            this.panel4.TabIndex = 44;
            //
            // btnVerticalUp
            //
            this.btnVerticalUp.Enabled = false;
            this.btnVerticalUp.Location = new System.Drawing.Point(40, 6);
            this.btnVerticalUp.Name = "btnVerticalUp";
            this.btnVerticalUp.Size = new System.Drawing.Size(43, 18);
            this.btnVerticalUp.TabIndex = 9;
            this.btnVerticalUp.Values.Image = global::SelsaRio.Properties.Resources.uparrow;
            this.btnVerticalUp.Values.Text = "";
            this.btnVerticalUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVerticalUp_MouseDown);
            this.btnVerticalUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnVerticalUp_MouseUp);
            //
            // btnVerticalDown
            //
            this.btnVerticalDown.Enabled = false;
            this.btnVerticalDown.Location = new System.Drawing.Point(105, 6);
            this.btnVerticalDown.Name = "btnVerticalDown";
            this.btnVerticalDown.Size = new System.Drawing.Size(43, 18);
            this.btnVerticalDown.TabIndex = 10;
            this.btnVerticalDown.Values.Image = global::SelsaRio.Properties.Resources.downarrow;
            this.btnVerticalDown.Values.Text = "";
            this.btnVerticalDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVerticalDown_MouseDown);
            this.btnVerticalDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnVerticalDown_MouseUp);
            //
            // focusSliderControl
            //
            this.focusSliderControl.AutoSize = true;
            this.focusSliderControl.DeviceMonitorManager = null;
            this.focusSliderControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.focusSliderControl.Enabled = false;
            this.focusSliderControl.ForceRefreshNextUpdate = false;
            this.focusSliderControl.LabelDisplayPercentage = 1;
            this.focusSliderControl.LabelText = "";
            this.focusSliderControl.Location = new System.Drawing.Point(76, 63);
            this.focusSliderControl.Name = "focusSliderControl";
            this.focusSliderControl.ParentTab = null;
            this.focusSliderControl.Size = new System.Drawing.Size(415, 42);
            this.focusSliderControl.SliderDisplayPercentage = 84;
            this.focusSliderControl.TabIndex = 39;
            this.focusSliderControl.TextDisplayPercentage = 15;
            this.focusSliderControl.UpdatingPanel = false;
            this.focusSliderControl.Values = null;
            //
            // zoomSliderControl
            //
            this.zoomSliderControl.AutoSize = true;
            this.zoomSliderControl.DeviceMonitorManager = null;
            this.zoomSliderControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoomSliderControl.Enabled = false;
            this.zoomSliderControl.ForceRefreshNextUpdate = false;
            this.zoomSliderControl.LabelDisplayPercentage = 1;
            this.zoomSliderControl.LabelText = "";
            this.zoomSliderControl.Location = new System.Drawing.Point(76, 141);
            this.zoomSliderControl.Name = "zoomSliderControl";
            this.zoomSliderControl.ParentTab = null;
            this.zoomSliderControl.Size = new System.Drawing.Size(415, 42);
            this.zoomSliderControl.SliderDisplayPercentage = 84;
            this.zoomSliderControl.TabIndex = 40;
            this.zoomSliderControl.TextDisplayPercentage = 15;
            this.zoomSliderControl.UpdatingPanel = false;
            this.zoomSliderControl.Values = null;
            //
            // horizontalOffsetControl
            //
            this.horizontalOffsetControl.AutoSize = true;
            this.horizontalOffsetControl.DeviceMonitorManager = null;
            this.horizontalOffsetControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.horizontalOffsetControl.Enabled = false;
            this.horizontalOffsetControl.ForceRefreshNextUpdate = false;
            this.horizontalOffsetControl.LabelDisplayPercentage = 1;
            this.horizontalOffsetControl.LabelText = "";
            this.horizontalOffsetControl.Location = new System.Drawing.Point(76, 219);
            this.horizontalOffsetControl.Name = "horizontalOffsetControl";
            this.horizontalOffsetControl.ParentTab = null;
            this.horizontalOffsetControl.Size = new System.Drawing.Size(415, 42);
            this.horizontalOffsetControl.SliderDisplayPercentage = 84;
            this.horizontalOffsetControl.TabIndex = 41;
            this.horizontalOffsetControl.TextDisplayPercentage = 15;
            this.horizontalOffsetControl.UpdatingPanel = false;
            this.horizontalOffsetControl.Values = null;
            //
            // verticalOffsetControl
            //
            this.verticalOffsetControl.AutoSize = true;
            this.verticalOffsetControl.DeviceMonitorManager = null;
            this.verticalOffsetControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verticalOffsetControl.Enabled = false;
            this.verticalOffsetControl.ForceRefreshNextUpdate = false;
            this.verticalOffsetControl.LabelDisplayPercentage = 1;
            this.verticalOffsetControl.LabelText = "";
            this.verticalOffsetControl.Location = new System.Drawing.Point(76, 297);
            this.verticalOffsetControl.Name = "verticalOffsetControl";
            this.verticalOffsetControl.ParentTab = null;
            this.verticalOffsetControl.Size = new System.Drawing.Size(415, 42);
            this.verticalOffsetControl.SliderDisplayPercentage = 84;
            this.verticalOffsetControl.TabIndex = 42;
            this.verticalOffsetControl.TextDisplayPercentage = 15;
            this.verticalOffsetControl.UpdatingPanel = false;
            this.verticalOffsetControl.Values = null;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.btnZoomLeft);
            this.panel2.Controls.Add(this.btnZoomRight);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(73, 108);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(421, 30);
            this.panel2.TabIndex = 2;
            //
            // btnZoomLeft
            //
            this.btnZoomLeft.Enabled = false;
            this.btnZoomLeft.Location = new System.Drawing.Point(40, 6);
            this.btnZoomLeft.Name = "btnZoomLeft";
            this.btnZoomLeft.Size = new System.Drawing.Size(43, 21);
            this.btnZoomLeft.TabIndex = 4;
            this.btnZoomLeft.Values.Image = global::SelsaRio.Properties.Resources.leftarrow;
            this.btnZoomLeft.Values.Text = "";
            this.btnZoomLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoomLeft_MouseDown);
            this.btnZoomLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoomLeft_MouseUp);
            //
            // btnZoomRight
            //
            this.btnZoomRight.Enabled = false;
            this.btnZoomRight.Location = new System.Drawing.Point(105, 6);
            this.btnZoomRight.Name = "btnZoomRight";
            this.btnZoomRight.Size = new System.Drawing.Size(43, 21);
            this.btnZoomRight.TabIndex = 5;
            this.btnZoomRight.Values.Image = global::SelsaRio.Properties.Resources.rightarrow;
            this.btnZoomRight.Values.Text = "";
            this.btnZoomRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoomRight_MouseDown);
            this.btnZoomRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoomRight_MouseUp);
            //
            // panel3
            //
            this.panel3.Controls.Add(this.btnHorizontalLeft);
            this.panel3.Controls.Add(this.btnHorizontalRight);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(73, 186);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(421, 30);
            this.panel3.TabIndex = 3;
            //
            // btnHorizontalLeft
            //
            this.btnHorizontalLeft.Enabled = false;
            this.btnHorizontalLeft.Location = new System.Drawing.Point(40, 6);
            this.btnHorizontalLeft.Name = "btnHorizontalLeft";
            this.btnHorizontalLeft.Size = new System.Drawing.Size(43, 19);
            this.btnHorizontalLeft.TabIndex = 7;
            this.btnHorizontalLeft.Values.Image = global::SelsaRio.Properties.Resources.leftarrow;
            this.btnHorizontalLeft.Values.Text = "";
            this.btnHorizontalLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHorizontalLeft_MouseDown);
            this.btnHorizontalLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnHorizontalLeft_MouseUp);
            //
            // btnHorizontalRight
            //
            this.btnHorizontalRight.Enabled = false;
            this.btnHorizontalRight.Location = new System.Drawing.Point(105, 6);
            this.btnHorizontalRight.Name = "btnHorizontalRight";
            this.btnHorizontalRight.Size = new System.Drawing.Size(43, 19);
            this.btnHorizontalRight.TabIndex = 8;
            this.btnHorizontalRight.Values.Image = global::SelsaRio.Properties.Resources.rightarrow;
            this.btnHorizontalRight.Values.Text = "";
            this.btnHorizontalRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHorizontalRight_MouseDown);
            this.btnHorizontalRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnHorizontalRight_MouseUp);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.btnFocusLeft);
            this.panel1.Controls.Add(this.btnFocusRight);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(73, 30);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(421, 30);
            this.panel1.TabIndex = 45;
            //
            // btnFocusLeft
            //
            this.btnFocusLeft.Enabled = false;
            this.btnFocusLeft.Location = new System.Drawing.Point(40, 6);
            this.btnFocusLeft.Name = "btnFocusLeft";
            this.btnFocusLeft.Size = new System.Drawing.Size(43, 19);
            this.btnFocusLeft.TabIndex = 1;
            this.btnFocusLeft.Values.Image = global::SelsaRio.Properties.Resources.leftarrow;
            this.btnFocusLeft.Values.Text = "";
            this.btnFocusLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFocusLeft_MouseDown);
            this.btnFocusLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFocusLeft_MouseUp);
            //
            // btnFocusRight
            //
            this.btnFocusRight.Enabled = false;
            this.btnFocusRight.Location = new System.Drawing.Point(105, 6);
            this.btnFocusRight.Name = "btnFocusRight";
            this.btnFocusRight.Size = new System.Drawing.Size(43, 19);
            this.btnFocusRight.TabIndex = 2;
            this.btnFocusRight.Values.Image = global::SelsaRio.Properties.Resources.rightarrow;
            this.btnFocusRight.Values.Text = "";
            this.btnFocusRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFocusRight_MouseDown);
            this.btnFocusRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFocusRight_MouseUp);
            //
            // lblLensVertical
            //
            this.lblLensVertical.AutoSize = false;
            this.lblLensVertical.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLensVertical.Enabled = false;
            this.lblLensVertical.Location = new System.Drawing.Point(3, 267);
            this.lblLensVertical.Name = "lblLensVertical";
            this.lblLensVertical.Size = new System.Drawing.Size(67, 24);
            this.lblLensVertical.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblLensVertical.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblLensVertical.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblLensVertical.TabIndex = 38;
            this.lblLensVertical.TabStop = false;
            this.lblLensVertical.Values.Text = "Vertical:";
            //
            // lblLensFocus
            //
            this.lblLensFocus.AutoSize = false;
            this.lblLensFocus.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLensFocus.Enabled = false;
            this.lblLensFocus.Location = new System.Drawing.Point(3, 33);
            this.lblLensFocus.Name = "lblLensFocus";
            this.lblLensFocus.Size = new System.Drawing.Size(67, 24);
            this.lblLensFocus.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblLensFocus.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblLensFocus.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblLensFocus.TabIndex = 35;
            this.lblLensFocus.TabStop = false;
            this.lblLensFocus.Values.Text = "Focus:";
            //
            // lblLensHorizontal
            //
            this.lblLensHorizontal.AutoSize = false;
            this.lblLensHorizontal.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLensHorizontal.Enabled = false;
            this.lblLensHorizontal.Location = new System.Drawing.Point(3, 189);
            this.lblLensHorizontal.Name = "lblLensHorizontal";
            this.lblLensHorizontal.Size = new System.Drawing.Size(67, 24);
            this.lblLensHorizontal.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblLensHorizontal.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblLensHorizontal.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblLensHorizontal.TabIndex = 37;
            this.lblLensHorizontal.TabStop = false;
            this.lblLensHorizontal.Values.Text = "Horizontal:";
            //
            // lblLensZoom
            //
            this.lblLensZoom.AutoSize = false;
            this.lblLensZoom.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLensZoom.Enabled = false;
            this.lblLensZoom.Location = new System.Drawing.Point(3, 111);
            this.lblLensZoom.Name = "lblLensZoom";
            this.lblLensZoom.Size = new System.Drawing.Size(67, 24);
            this.lblLensZoom.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblLensZoom.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblLensZoom.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblLensZoom.TabIndex = 36;
            this.lblLensZoom.TabStop = false;
            this.lblLensZoom.Values.Text = "Zoom:";
            //
            // chkEnableLensControl
            //
            this.chkEnableLensControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkEnableLensControl.AutoSize = false;
            this.chkEnableLensControl.Location = new System.Drawing.Point(176, 5);
            this.chkEnableLensControl.Name = "chkEnableLensControl";
            this.chkEnableLensControl.Size = new System.Drawing.Size(214, 19);
            this.chkEnableLensControl.TabIndex = 0;
            this.chkEnableLensControl.Values.Text = "Enable Lens Control";
            this.chkEnableLensControl.CheckedChanged += new System.EventHandler(this.chkEnableLensControl_CheckedChanged);
            //
            // Lens
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.backPanel);
            this.Name = "Lens";
            this.Size = new System.Drawing.Size(494, 350);
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
