namespace SelsaRio.Forms.PowerTool.SubTabs
{
    partial class ColorTemperature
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
            this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.colorTempValue = new SelsaRio.Forms.PowerTool.SubTabs.IntValueControl();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // backPanel
            // 
            this.backPanel.Controls.Add(this.colorTempValue);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.backPanel.Size = new System.Drawing.Size(467, 209);
            this.backPanel.TabIndex = 0;
            // 
            // colorTempValue
            // 
            this.colorTempValue.DeviceMonitorManager = null;
            this.colorTempValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorTempValue.Location = new System.Drawing.Point(0, 0);
            this.colorTempValue.Name = "colorTempValue";
            this.colorTempValue.Size = new System.Drawing.Size(467, 48);
            this.colorTempValue.TabIndex = 0;
            this.colorTempValue.UpdatingPanel = false;
            // 
            // ColorTemperature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backPanel);
            this.Name = "ColorTemperature";
            this.Size = new System.Drawing.Size(467, 209);
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private IntValueControl colorTempValue;
    }
}
