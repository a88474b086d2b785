namespace SelsaRio.Forms.PowerTool.SubTabs
{
    partial class IntValueControl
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtValue = new SelsaRio.ValidatingIntTextField();
            this.lblLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.sliderIntValue = new ZenrolioLib.Utility.ZenrolioSlider();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // backPanel
            // 
            this.backPanel.AutoSize = true;
            this.backPanel.Controls.Add(this.tableLayoutPanel1);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelCustom1;
            this.backPanel.Size = new System.Drawing.Size(403, 48);
            this.backPanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Controls.Add(this.txtValue, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.sliderIntValue, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(403, 48);
            this.tableLayoutPanel1.TabIndex = 33;
            // 
            // txtValue
            // 
            this.txtValue.AcceptsReturn = true;
            this.txtValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValue.Location = new System.Drawing.Point(365, 3);
            this.txtValue.MaxValue = 65535;
            this.txtValue.MinValue = 0;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(35, 22);
            this.txtValue.TabIndex = 7;
            this.txtValue.Text = "0";
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue.Value = 0;
            this.txtValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValue_KeyDown);
            this.txtValue.LostFocus += new System.EventHandler(this.txtValue_LostFocus);
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = false;
            this.lblLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLabel.Location = new System.Drawing.Point(0, 0);
            this.lblLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(60, 24);
            this.lblLabel.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblLabel.TabIndex = 32;
            this.lblLabel.TabStop = false;
            this.lblLabel.Values.Text = "Red X";
            // 
            // sliderIntValue
            // 
            this.sliderIntValue.BackColor = System.Drawing.Color.Transparent;
            this.sliderIntValue.BarInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
            this.sliderIntValue.BarOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(149)))), ((int)(((byte)(192)))));
            this.sliderIntValue.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.sliderIntValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sliderIntValue.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(77)))));
            this.sliderIntValue.ElapsedOuterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(149)))));
            this.sliderIntValue.LargeChange = ((uint)(5u));
            this.sliderIntValue.Location = new System.Drawing.Point(63, 3);
            this.sliderIntValue.Maximum = 300;
            this.sliderIntValue.Minimum = 100;
            this.sliderIntValue.Name = "sliderIntValue";
            this.sliderIntValue.NumTextMarkings = 3;
            this.sliderIntValue.NumTicks = 5;
            this.sliderIntValue.Size = new System.Drawing.Size(296, 42);
            this.sliderIntValue.SmallChange = ((uint)(1u));
            this.sliderIntValue.TabIndex = 6;
            this.sliderIntValue.TextConversionFactor = 1;
            this.sliderIntValue.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.sliderIntValue.Value = 100;
            this.sliderIntValue.ValueChanged += new System.EventHandler(this.sliderIntValue_ValueChanged);
            this.sliderIntValue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderIntValue_MouseUp);
            // 
            // IntValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.backPanel);
            this.Name = "IntValueControl";
            this.Size = new System.Drawing.Size(403, 48);
            this.EnabledChanged += new System.EventHandler(this.IntValueControl_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private ValidatingIntTextField txtValue;
        private ZenrolioLib.Utility.ZenrolioSlider sliderIntValue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
