using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRio.Forms.PowerTool
{
    partial class Color
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.colorControlsGroup = new System.Windows.Forms.Panel();
            this.colorXYGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.whiteXYValues = new SelsaRio.Forms.PowerTool.SubTabs.Color.ColorXYValuesControl();
            this.redXYValues = new SelsaRio.Forms.PowerTool.SubTabs.Color.ColorXYValuesControl();
            this.greenXYValues = new SelsaRio.Forms.PowerTool.SubTabs.Color.ColorXYValuesControl();
            this.blueXYValues = new SelsaRio.Forms.PowerTool.SubTabs.Color.ColorXYValuesControl();
            this.colorSaturationGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.blueSatValues = new SelsaRio.Forms.PowerTool.SubTabs.Color.ColorSatValuesControl();
            this.redSatValues = new SelsaRio.Forms.PowerTool.SubTabs.Color.ColorSatValuesControl();
            this.greenSatValues = new SelsaRio.Forms.PowerTool.SubTabs.Color.ColorSatValuesControl();
            this.whiteSatValues = new SelsaRio.Forms.PowerTool.SubTabs.Color.ColorSatValuesControl();
            this.colorTemperatureControl = new SelsaRio.Forms.PowerTool.SubTabs.ColorTemperature();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.colorChoicesComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblOutputColor = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.autoColorEnable = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.colorAdjustmentChoices = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.colorSatType = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.colorXYType = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.colorControlsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorXYGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorXYGroup.Panel)).BeginInit();
            this.colorXYGroup.Panel.SuspendLayout();
            this.colorXYGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSaturationGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSaturationGroup.Panel)).BeginInit();
            this.colorSaturationGroup.Panel.SuspendLayout();
            this.colorSaturationGroup.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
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
            this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlGroupBoxPanel;
            this.backPanel.Size = new System.Drawing.Size(1004, 594);
            this.backPanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.colorControlsGroup, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1004, 594);
            this.tableLayoutPanel1.TabIndex = 32;
            // 
            // colorControlsGroup
            // 
            this.colorControlsGroup.Controls.Add(this.colorXYGroup);
            this.colorControlsGroup.Controls.Add(this.colorSaturationGroup);
            this.colorControlsGroup.Controls.Add(this.colorTemperatureControl);
            this.colorControlsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorControlsGroup.Location = new System.Drawing.Point(0, 70);
            this.colorControlsGroup.Margin = new System.Windows.Forms.Padding(0);
            this.colorControlsGroup.Name = "colorControlsGroup";
            this.colorControlsGroup.Padding = new System.Windows.Forms.Padding(15);
            this.colorControlsGroup.Size = new System.Drawing.Size(1004, 524);
            this.colorControlsGroup.TabIndex = 33;
            // 
            // colorXYGroup
            // 
            this.colorXYGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorXYGroup.Enabled = false;
            this.colorXYGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlGroupBoxPanel;
            this.colorXYGroup.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.colorXYGroup.HeaderVisibleSecondary = false;
            this.colorXYGroup.Location = new System.Drawing.Point(15, 15);
            this.colorXYGroup.Name = "colorXYGroup";
            // 
            // colorXYGroup.Panel
            // 
            this.colorXYGroup.Panel.Controls.Add(this.whiteXYValues);
            this.colorXYGroup.Panel.Controls.Add(this.redXYValues);
            this.colorXYGroup.Panel.Controls.Add(this.greenXYValues);
            this.colorXYGroup.Panel.Controls.Add(this.blueXYValues);
            this.colorXYGroup.Size = new System.Drawing.Size(974, 494);
            this.colorXYGroup.TabIndex = 6;
            this.colorXYGroup.ValuesPrimary.Heading = "Color XY";
            this.colorXYGroup.ValuesPrimary.Image = null;
            // 
            // whiteXYValues
            // 
            this.whiteXYValues.DeviceMonitorManager = null;
            this.whiteXYValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whiteXYValues.Location = new System.Drawing.Point(0, 0);
            this.whiteXYValues.Name = "whiteXYValues";
            this.whiteXYValues.Size = new System.Drawing.Size(972, 468);
            this.whiteXYValues.TabIndex = 39;
            this.whiteXYValues.UpdatingPanel = false;
            // 
            // redXYValues
            // 
            this.redXYValues.DeviceMonitorManager = null;
            this.redXYValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.redXYValues.Location = new System.Drawing.Point(0, 0);
            this.redXYValues.Name = "redXYValues";
            this.redXYValues.Size = new System.Drawing.Size(972, 468);
            this.redXYValues.TabIndex = 36;
            this.redXYValues.UpdatingPanel = false;
            // 
            // greenXYValues
            // 
            this.greenXYValues.DeviceMonitorManager = null;
            this.greenXYValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.greenXYValues.Location = new System.Drawing.Point(0, 0);
            this.greenXYValues.Name = "greenXYValues";
            this.greenXYValues.Size = new System.Drawing.Size(972, 468);
            this.greenXYValues.TabIndex = 37;
            this.greenXYValues.UpdatingPanel = false;
            // 
            // blueXYValues
            // 
            this.blueXYValues.DeviceMonitorManager = null;
            this.blueXYValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blueXYValues.Location = new System.Drawing.Point(0, 0);
            this.blueXYValues.Name = "blueXYValues";
            this.blueXYValues.Size = new System.Drawing.Size(972, 468);
            this.blueXYValues.TabIndex = 38;
            this.blueXYValues.UpdatingPanel = false;
            // 
            // colorSaturationGroup
            // 
            this.colorSaturationGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorSaturationGroup.Enabled = false;
            this.colorSaturationGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlGroupBoxPanel;
            this.colorSaturationGroup.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.colorSaturationGroup.HeaderVisibleSecondary = false;
            this.colorSaturationGroup.Location = new System.Drawing.Point(15, 15);
            this.colorSaturationGroup.Name = "colorSaturationGroup";
            // 
            // colorSaturationGroup.Panel
            // 
            this.colorSaturationGroup.Panel.Controls.Add(this.blueSatValues);
            this.colorSaturationGroup.Panel.Controls.Add(this.redSatValues);
            this.colorSaturationGroup.Panel.Controls.Add(this.greenSatValues);
            this.colorSaturationGroup.Panel.Controls.Add(this.whiteSatValues);
            this.colorSaturationGroup.Size = new System.Drawing.Size(974, 494);
            this.colorSaturationGroup.TabIndex = 6;
            this.colorSaturationGroup.ValuesPrimary.Heading = "Color Saturation";
            this.colorSaturationGroup.ValuesPrimary.Image = null;
            // 
            // blueSatValues
            // 
            this.blueSatValues.DeviceMonitorManager = null;
            this.blueSatValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blueSatValues.Location = new System.Drawing.Point(0, 0);
            this.blueSatValues.Name = "blueSatValues";
            this.blueSatValues.SatValue = null;
            this.blueSatValues.Size = new System.Drawing.Size(972, 468);
            this.blueSatValues.TabIndex = 33;
            this.blueSatValues.UpdatingPanel = false;
            // 
            // redSatValues
            // 
            this.redSatValues.DeviceMonitorManager = null;
            this.redSatValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.redSatValues.Location = new System.Drawing.Point(0, 0);
            this.redSatValues.Name = "redSatValues";
            this.redSatValues.SatValue = null;
            this.redSatValues.Size = new System.Drawing.Size(972, 468);
            this.redSatValues.TabIndex = 32;
            this.redSatValues.UpdatingPanel = false;
            // 
            // greenSatValues
            // 
            this.greenSatValues.DeviceMonitorManager = null;
            this.greenSatValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.greenSatValues.Location = new System.Drawing.Point(0, 0);
            this.greenSatValues.Name = "greenSatValues";
            this.greenSatValues.SatValue = null;
            this.greenSatValues.Size = new System.Drawing.Size(972, 468);
            this.greenSatValues.TabIndex = 34;
            this.greenSatValues.UpdatingPanel = false;
            // 
            // whiteSatValues
            // 
            this.whiteSatValues.DeviceMonitorManager = null;
            this.whiteSatValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whiteSatValues.Location = new System.Drawing.Point(0, 0);
            this.whiteSatValues.Name = "whiteSatValues";
            this.whiteSatValues.SatValue = null;
            this.whiteSatValues.Size = new System.Drawing.Size(972, 468);
            this.whiteSatValues.TabIndex = 35;
            this.whiteSatValues.UpdatingPanel = false;
            // 
            // colorTemperatureControl
            // 
            this.colorTemperatureControl.DeviceMonitorManager = null;
            this.colorTemperatureControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorTemperatureControl.Enabled = false;
            this.colorTemperatureControl.Location = new System.Drawing.Point(15, 15);
            this.colorTemperatureControl.Name = "colorTemperatureControl";
            this.colorTemperatureControl.Size = new System.Drawing.Size(974, 494);
            this.colorTemperatureControl.TabIndex = 31;
            this.colorTemperatureControl.UpdatingPanel = false;
            this.colorTemperatureControl.Values = null;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panel2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblOutputColor, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.autoColorEnable, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1004, 35);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.colorChoicesComboBox);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(532, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(75, 35);
            this.panel2.TabIndex = 20;
            // 
            // colorChoicesComboBox
            // 
            this.colorChoicesComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorChoicesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorChoicesComboBox.DropDownWidth = 115;
            this.colorChoicesComboBox.Enabled = false;
            this.colorChoicesComboBox.Location = new System.Drawing.Point(5, 5);
            this.colorChoicesComboBox.Name = "colorChoicesComboBox";
            this.colorChoicesComboBox.Size = new System.Drawing.Size(65, 26);
            this.colorChoicesComboBox.TabIndex = 2;
            this.colorChoicesComboBox.SelectedIndexChanged += new System.EventHandler(this.colorChoices_SelectedIndexChanged);
            // 
            // lblOutputColor
            // 
            this.lblOutputColor.AutoSize = false;
            this.lblOutputColor.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblOutputColor.Enabled = false;
            this.lblOutputColor.Location = new System.Drawing.Point(194, 3);
            this.lblOutputColor.Name = "lblOutputColor";
            this.lblOutputColor.Size = new System.Drawing.Size(200, 29);
            this.lblOutputColor.StateCommon.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.lblOutputColor.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblOutputColor.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.lblOutputColor.TabIndex = 18;
            this.lblOutputColor.TabStop = false;
            this.lblOutputColor.Values.Text = "Output Color:";
            // 
            // autoColorEnable
            // 
            this.autoColorEnable.AutoSize = false;
            this.autoColorEnable.Dock = System.Windows.Forms.DockStyle.Left;
            this.autoColorEnable.Enabled = false;
            this.autoColorEnable.Location = new System.Drawing.Point(610, 3);
            this.autoColorEnable.Name = "autoColorEnable";
            this.autoColorEnable.Size = new System.Drawing.Size(200, 29);
            this.autoColorEnable.TabIndex = 3;
            this.autoColorEnable.Values.Text = "Enable Auto Color";
            this.autoColorEnable.CheckedChanged += new System.EventHandler(this.autoColorEnable_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.colorAdjustmentChoices);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(397, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(135, 35);
            this.panel1.TabIndex = 19;
            // 
            // colorAdjustmentChoices
            // 
            this.colorAdjustmentChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorAdjustmentChoices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorAdjustmentChoices.DropDownWidth = 115;
            this.colorAdjustmentChoices.Enabled = false;
            this.colorAdjustmentChoices.Location = new System.Drawing.Point(5, 5);
            this.colorAdjustmentChoices.Name = "colorAdjustmentChoices";
            this.colorAdjustmentChoices.Size = new System.Drawing.Size(125, 26);
            this.colorAdjustmentChoices.TabIndex = 1;
            this.colorAdjustmentChoices.SelectedIndexChanged += new System.EventHandler(this.colorAdjustmentChoices_SelectedIndexChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.colorSatType, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.colorXYType, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 35);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1004, 35);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // colorSatType
            // 
            this.colorSatType.Dock = System.Windows.Forms.DockStyle.Left;
            this.colorSatType.Enabled = false;
            this.colorSatType.Location = new System.Drawing.Point(505, 3);
            this.colorSatType.Name = "colorSatType";
            this.colorSatType.Size = new System.Drawing.Size(127, 29);
            this.colorSatType.TabIndex = 5;
            this.colorSatType.Values.Text = "Color Saturation";
            this.colorSatType.CheckedChanged += new System.EventHandler(this.colorType_CheckedChanged);
            // 
            // colorXYType
            // 
            this.colorXYType.Checked = true;
            this.colorXYType.Dock = System.Windows.Forms.DockStyle.Right;
            this.colorXYType.Enabled = false;
            this.colorXYType.Location = new System.Drawing.Point(324, 3);
            this.colorXYType.Name = "colorXYType";
            this.colorXYType.Size = new System.Drawing.Size(175, 29);
            this.colorXYType.TabIndex = 4;
            this.colorXYType.Values.Text = "Color Adjustment By XY";
            this.colorXYType.CheckedChanged += new System.EventHandler(this.colorType_CheckedChanged);
            // 
            // Color
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backPanel);
            this.Name = "Color";
            this.Size = new System.Drawing.Size(1004, 594);
            this.SizeChanged += new System.EventHandler(this.Color_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.colorControlsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorXYGroup.Panel)).EndInit();
            this.colorXYGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorXYGroup)).EndInit();
            this.colorXYGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorSaturationGroup.Panel)).EndInit();
            this.colorSaturationGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorSaturationGroup)).EndInit();
            this.colorSaturationGroup.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox autoColorEnable;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox colorAdjustmentChoices;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblOutputColor;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox colorChoicesComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup colorSaturationGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup colorXYGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton colorSatType;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton colorXYType;
        private SelsaRio.Forms.PowerTool.SubTabs.ColorTemperature colorTemperatureControl;
        private SelsaRio.Forms.PowerTool.SubTabs.Color.ColorSatValuesControl whiteSatValues;
        private SelsaRio.Forms.PowerTool.SubTabs.Color.ColorSatValuesControl greenSatValues;
        private SelsaRio.Forms.PowerTool.SubTabs.Color.ColorSatValuesControl blueSatValues;
        private SelsaRio.Forms.PowerTool.SubTabs.Color.ColorSatValuesControl redSatValues;
        private SelsaRio.Forms.PowerTool.SubTabs.Color.ColorXYValuesControl whiteXYValues;
        private SelsaRio.Forms.PowerTool.SubTabs.Color.ColorXYValuesControl blueXYValues;
        private SelsaRio.Forms.PowerTool.SubTabs.Color.ColorXYValuesControl greenXYValues;
        private SelsaRio.Forms.PowerTool.SubTabs.Color.ColorXYValuesControl redXYValues;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel colorControlsGroup;
    }
}
