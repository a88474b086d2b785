namespace SelsaRio.Forms.PowerTool.SubTabs.Color
{
    partial class ColorXYValuesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.YValue = new SelsaRio.Forms.PowerTool.SubTabs.DblValueControl();
            this.XValue = new SelsaRio.Forms.PowerTool.SubTabs.DblValueControl();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonPanel1.Size = new System.Drawing.Size(467, 209);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.YValue, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.XValue, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(467, 209);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // YValue
            // 
            this.YValue.DeviceMonitorManager = null;
            this.YValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.YValue.LabelDisplayPercentage = 15;
            this.YValue.LabelText = "Red X";
            this.YValue.Location = new System.Drawing.Point(3, 68);
            this.YValue.Name = "YValue";
            this.YValue.Size = new System.Drawing.Size(461, 59);
            this.YValue.SliderDisplayPercentage = 73;
            this.YValue.TabIndex = 1;
            this.YValue.TextBoxDecimalPlaces = 3;
            this.YValue.TextDisplayPercentage = 12;
            this.YValue.UpdatingPanel = false;
            this.YValue.Values = null;
            // 
            // XValue
            // 
            this.XValue.DeviceMonitorManager = null;
            this.XValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.XValue.LabelDisplayPercentage = 15;
            this.XValue.LabelText = "Red X";
            this.XValue.Location = new System.Drawing.Point(3, 3);
            this.XValue.Name = "XValue";
            this.XValue.Size = new System.Drawing.Size(461, 59);
            this.XValue.SliderDisplayPercentage = 73;
            this.XValue.TabIndex = 0;
            this.XValue.TextBoxDecimalPlaces = 3;
            this.XValue.TextDisplayPercentage = 12;
            this.XValue.UpdatingPanel = false;
            this.XValue.Values = null;
            // 
            // ColorXYValuesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "ColorXYValuesControl";
            this.Size = new System.Drawing.Size(467, 209);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private SelsaRio.Forms.PowerTool.SubTabs.DblValueControl XValue;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private SelsaRio.Forms.PowerTool.SubTabs.DblValueControl YValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    }
}
