/*
 * Swaps the button's background image while the mouse is held down and restores it on release, and
 * a click minimizes the form that hosts the control.
 */
using System;
using System.Windows.Forms;

namespace CoreLib
{
    public partial class MinimizeButton : UserControl
    {
        public MinimizeButton()
        {
            InitializeComponent();
        }

        private void MinimizeButton_MouseDown(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = global::SelsaRio.Properties.Resources.MinimizeButtonDown;
        }

        private void MinimizeButton_MouseUp(object sender, MouseEventArgs e)
        {
            this.BackgroundImage = global::SelsaRio.Properties.Resources.MinimizeButton;
        }

        private void MinimizeButton_Click(object sender, EventArgs e)
        {
            // ParentForm must be set when the click arrives, so the control is expected to sit on
            // a form.
            this.ParentForm.WindowState = FormWindowState.Minimized;
        }
    }
}
