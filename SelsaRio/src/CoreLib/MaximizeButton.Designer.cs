namespace CoreLib
{
    partial class MaximizeButton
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
            this.SuspendLayout();
            // 
            // MaximizeButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(100)))), ((int)(((byte)(168)))));
            this.BackgroundImage = global::SelsaRio.Properties.Resources.MaximizeButton;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Name = "MaximizeButton";
            this.Size = new System.Drawing.Size(21, 21);
            this.Click += new System.EventHandler(this.MaximizeButton_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MaximizeButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MaximizeButton_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
