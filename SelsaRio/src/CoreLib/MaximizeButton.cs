/*
 * A window button that toggles its host form between maximized and normal, and shows the pressed
 * image while the form is maximized. Click, Activate and MouseUp all end in UpdateWindowState,
 * which picks the image from the form's current state. MouseDown shows the opposite image as press
 * feedback. With no parent form, every handler does nothing.
 */
using System;
using System.Windows.Forms;

namespace CoreLib
{
    public partial class MaximizeButton : UserControl
    {
        public MaximizeButton()
        {
            InitializeComponent();
        }

        public void Activate()
        {
            // Lets code toggle the window as if the button were clicked. The handler ignores both
            // arguments, so passing nulls is fine.
            MaximizeButton_Click(null, null);
        }

        private void MaximizeButton_Click(object sender, EventArgs e)
        {
            if (this.ParentForm == null)
                return;

            // A minimized form counts as not maximized, so clicking maximizes it.
            if (this.ParentForm.WindowState == FormWindowState.Maximized)
            {
                this.ParentForm.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.ParentForm.WindowState = FormWindowState.Maximized;
            }
            UpdateWindowState();
        }

        public void UpdateWindowState()
        {
            if (this.ParentForm == null)
                return;

            if (this.ParentForm.WindowState == FormWindowState.Maximized)
            {
                this.BackgroundImage = global::SelsaRio.Properties.Resources.MaximizeButtonDown;
            }
            else
            {
                this.BackgroundImage = global::SelsaRio.Properties.Resources.MaximizeButton;
            }
        }

        private void MaximizeButton_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateWindowState();
        }

        private void MaximizeButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.ParentForm == null)
                return;

            if (this.ParentForm.WindowState == FormWindowState.Maximized)
            {
                this.BackgroundImage = global::SelsaRio.Properties.Resources.MaximizeButton;
            }
            else
            {
                this.BackgroundImage = global::SelsaRio.Properties.Resources.MaximizeButtonDown;
            }
        }
    }
}
