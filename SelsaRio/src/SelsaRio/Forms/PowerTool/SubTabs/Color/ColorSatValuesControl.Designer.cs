namespace SelsaRio.Forms.PowerTool.SubTabs.Color
{
    partial class ColorSatValuesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public enum COLORS
        {
            Red, Green, Blue, White,
        }

        public enum SUB_COLORS
        {
            Red, Green, Blue
        }
        
        public IntValueControl.IntValueChangedCallback Callback
        {
            set
            {
                redSatValue.Callback = value;
                greenSatValue.Callback = value;
                blueSatValue.Callback = value;
            }
        }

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
            this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.redSatValue = new SelsaRio.Forms.PowerTool.SubTabs.IntValueControl();
            this.greenSatValue = new SelsaRio.Forms.PowerTool.SubTabs.IntValueControl();
            this.blueSatValue = new SelsaRio.Forms.PowerTool.SubTabs.IntValueControl();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // backPanel
            // 
            this.backPanel.Controls.Add(this.tableLayoutPanel1);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.backPanel.Size = new System.Drawing.Size(467, 209);
            this.backPanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.redSatValue, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.greenSatValue, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.blueSatValue, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(467, 209);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // redSatValue
            // 
            this.redSatValue.DeviceMonitorManager = null;
            this.redSatValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.redSatValue.LabelDisplayPercentage = 15;
            this.redSatValue.LabelText = "Red X";
            this.redSatValue.Location = new System.Drawing.Point(3, 3);
            this.redSatValue.Name = "redSatValue";
            this.redSatValue.Size = new System.Drawing.Size(461, 44);
            this.redSatValue.SliderDisplayPercentage = 75;
            this.redSatValue.TabIndex = 0;
            this.redSatValue.TextDisplayPercentage = 10;
            this.redSatValue.UpdatingPanel = false;
            this.redSatValue.Values = null;
            // 
            // greenSatValue
            // 
            this.greenSatValue.DeviceMonitorManager = null;
            this.greenSatValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.greenSatValue.LabelDisplayPercentage = 15;
            this.greenSatValue.LabelText = "Red X";
            this.greenSatValue.Location = new System.Drawing.Point(3, 53);
            this.greenSatValue.Name = "greenSatValue";
            this.greenSatValue.Size = new System.Drawing.Size(461, 44);
            this.greenSatValue.SliderDisplayPercentage = 75;
            this.greenSatValue.TabIndex = 1;
            this.greenSatValue.TextDisplayPercentage = 10;
            this.greenSatValue.UpdatingPanel = false;
            this.greenSatValue.Values = null;
            // 
            // blueSatValue
            // 
            this.blueSatValue.DeviceMonitorManager = null;
            this.blueSatValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blueSatValue.LabelDisplayPercentage = 15;
            this.blueSatValue.LabelText = "Red X";
            this.blueSatValue.Location = new System.Drawing.Point(3, 103);
            this.blueSatValue.Name = "blueSatValue";
            this.blueSatValue.Size = new System.Drawing.Size(461, 44);
            this.blueSatValue.SliderDisplayPercentage = 75;
            this.blueSatValue.TabIndex = 2;
            this.blueSatValue.TextDisplayPercentage = 10;
            this.blueSatValue.UpdatingPanel = false;
            this.blueSatValue.Values = null;
            // 
            // ColorSatValuesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backPanel);
            this.Name = "ColorSatValuesControl";
            this.Size = new System.Drawing.Size(467, 209);
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private IntValueControl redSatValue;
        private IntValueControl blueSatValue;
        private IntValueControl greenSatValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    }
}
