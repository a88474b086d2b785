/*
 * Draws a 21-by-21 close control with a stretched image on a blue background, showing the pressed
 * image while the mouse button is down and restoring the normal one on release. A click closes
 * whichever form hosts the control.
 */
using System;
using System.Windows.Forms;

namespace CoreLib
{
    public class CloseButton : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(100)))), ((int)(((byte)(168)))));
            this.BackgroundImage = global::SelsaRio.Properties.Resources.CloseButton;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Name = "CloseButton";
            this.Size = new System.Drawing.Size(21, 21);
            this.Click += new System.EventHandler(this.CloseButton_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloseButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CloseButton_MouseUp);
            this.ResumeLayout(false);
        }

        public CloseButton()
        {
            InitializeComponent();
        }

        private void CloseButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BackgroundImage = global::SelsaRio.Properties.Resources.CloseButtonDown;
        }

        private void CloseButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.BackgroundImage = global::SelsaRio.Properties.Resources.CloseButton;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // ParentForm is null when the control is not placed on a form, and this line then
            // throws NullReferenceException.
            ParentForm.Close();
        }
    }
}
