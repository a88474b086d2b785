namespace SelsaRio.Forms
{
    partial class BackupRestoreResultDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBack = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblSucceeded = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lstSucceeded = new System.Windows.Forms.ListBox();
            this.lblFailed = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lstFailed = new System.Windows.Forms.ListBox();
            this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelBack)).BeginInit();
            this.panelBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.lblSucceeded);
            this.panelBack.Controls.Add(this.lstSucceeded);
            this.panelBack.Controls.Add(this.lblFailed);
            this.panelBack.Controls.Add(this.lstFailed);
            this.panelBack.Controls.Add(this.btnOK);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(0, 0);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(400, 330);
            this.panelBack.TabIndex = 0;
            // 
            // lblSucceeded
            // 
            this.lblSucceeded.Location = new System.Drawing.Point(12, 12);
            this.lblSucceeded.Name = "lblSucceeded";
            this.lblSucceeded.Size = new System.Drawing.Size(376, 19);
            this.lblSucceeded.TabIndex = 0;
            this.lblSucceeded.TabStop = false;
            this.lblSucceeded.Values.Text = "Succeeded:";
            // 
            // lstSucceeded
            // 
            this.lstSucceeded.IntegralHeight = false;
            this.lstSucceeded.Location = new System.Drawing.Point(12, 34);
            this.lstSucceeded.Name = "lstSucceeded";
            this.lstSucceeded.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstSucceeded.Size = new System.Drawing.Size(376, 110);
            this.lstSucceeded.TabIndex = 1;
            // 
            // lblFailed
            // 
            this.lblFailed.Location = new System.Drawing.Point(12, 152);
            this.lblFailed.Name = "lblFailed";
            this.lblFailed.Size = new System.Drawing.Size(376, 19);
            this.lblFailed.TabIndex = 2;
            this.lblFailed.TabStop = false;
            this.lblFailed.Values.Text = "Failed:";
            // 
            // lstFailed
            // 
            this.lstFailed.HorizontalScrollbar = true;
            this.lstFailed.IntegralHeight = false;
            this.lstFailed.Location = new System.Drawing.Point(12, 174);
            this.lstFailed.Name = "lstFailed";
            this.lstFailed.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstFailed.Size = new System.Drawing.Size(376, 110);
            this.lstFailed.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(155, 293);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Values.Text = "OK";
            // 
            // BackupRestoreResultDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(400, 330);
            this.Controls.Add(this.panelBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupRestoreResultDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.panelBack)).EndInit();
            this.panelBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelBack;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSucceeded;
        private System.Windows.Forms.ListBox lstSucceeded;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFailed;
        private System.Windows.Forms.ListBox lstFailed;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnOK;
    }
}
