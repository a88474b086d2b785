namespace SelsaRio.Forms.Ribbon
{
    partial class PowerButtons
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnPowerOn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnPowerOff = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // btnPowerOn
            // 
            this.btnPowerOn.Location = new System.Drawing.Point(0, 0);
            this.btnPowerOn.Name = "btnPowerOn";
            this.btnPowerOn.Size = new System.Drawing.Size(40, 63);
            this.btnPowerOn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPowerOn.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnPowerOn.StateDisabled.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnPowerOn.StateDisabled.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnPowerOn.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnPowerOn.StateDisabled.Content.Padding = new System.Windows.Forms.Padding(2);
            this.btnPowerOn.StateNormal.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnPowerOn.StateNormal.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnPowerOn.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnPowerOn.StateNormal.Content.Padding = new System.Windows.Forms.Padding(2);
            this.btnPowerOn.StatePressed.Content.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.btnPowerOn.TabIndex = 0;
            this.btnPowerOn.Values.Image = global::SelsaRio.Properties.Resources.PowerOn;
            this.btnPowerOn.Values.Text = "On";
            this.btnPowerOn.Click += new System.EventHandler(this.btnPowerOn_Click);
            // 
            // btnPowerOff
            // 
            this.btnPowerOff.Location = new System.Drawing.Point(41, 0);
            this.btnPowerOff.Name = "btnPowerOff";
            this.btnPowerOff.Size = new System.Drawing.Size(40, 63);
            this.btnPowerOff.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnPowerOff.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btnPowerOff.StateDisabled.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnPowerOff.StateDisabled.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnPowerOff.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnPowerOff.StateDisabled.Content.Padding = new System.Windows.Forms.Padding(2);
            this.btnPowerOff.StateNormal.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnPowerOff.StateNormal.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnPowerOff.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnPowerOff.StateNormal.Content.Padding = new System.Windows.Forms.Padding(2);
            this.btnPowerOff.StatePressed.Content.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.btnPowerOff.TabIndex = 1;
            this.btnPowerOff.Values.Image = global::SelsaRio.Properties.Resources.PowerOff;
            this.btnPowerOff.Values.Text = "Off";
            this.btnPowerOff.Click += new System.EventHandler(this.btnPowerOff_Click);
            // 
            // PowerButtons
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnPowerOff);
            this.Controls.Add(this.btnPowerOn);
            this.Name = "PowerButtons";
            this.Size = new System.Drawing.Size(88, 60);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPowerOn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPowerOff;
    }
}
