/*
 * Shows a marquee progress bar in a fixed, borderless-header window while work runs elsewhere, and
 * refuses to close until the work is marked finished. The Load handler hides the title bar, clears
 * the completion flag and, when a parent form was given, centres the window over it. FormClosing
 * cancels every close request until CloseDialog or CompletedOperation sets the flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelsaRio.Forms
{
	public class ProgressDialog : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;
        private CoreLib.FormHeader m_formHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Form m_parent;
        /// <summary>
        /// Gate read by ProgressDialog_FormClosing: while false, every close request, including
        /// Close() from code, is cancelled.
        /// </summary>
        private bool m_completedOperation = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.m_formHeader = new CoreLib.FormHeader();
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
            this.backPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // backPanel
            // 
            this.backPanel.Controls.Add(this.progressBar);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelCustom1;
            this.backPanel.Size = new System.Drawing.Size(366, 66);
            this.backPanel.TabIndex = 3;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Silver;
            this.progressBar.Location = new System.Drawing.Point(12, 34);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(342, 22);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            // 
            // m_formHeader
            // 
            this.m_formHeader.BackColor = System.Drawing.Color.Transparent;
            this.m_formHeader.BackgroundImage = global::SelsaRio.Properties.Resources.TitleBarBackground;
            this.m_formHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_formHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_formHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_formHeader.Location = new System.Drawing.Point(0, 0);
            this.m_formHeader.Margin = new System.Windows.Forms.Padding(5);
            this.m_formHeader.Name = "m_formHeader";
            this.m_formHeader.Size = new System.Drawing.Size(366, 26);
            this.m_formHeader.TabIndex = 2;
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 66);
            this.ControlBox = false;
            this.Controls.Add(this.m_formHeader);
            this.Controls.Add(this.backPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LoadingDevicesProgress";
            this.Load += new System.EventHandler(this.LoadingDevicesProgress_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
            this.backPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        public ProgressDialog(string title)
        {
            InitializeComponent();

            this.Text = title;
            m_formHeader.RibbonDisplayed = false;
            m_formHeader.MaximizeOnHeaderDoubleClick = false;
        }

        public ProgressDialog(string title, System.Windows.Forms.Form parent)
        {
            InitializeComponent();

            m_parent = parent;
            this.Text = title;
            m_formHeader.RibbonDisplayed = false;
            m_formHeader.MaximizeOnHeaderDoubleClick = false;
        }

        public string Title
        {
            set
            {
                this.Text = value;
            }
        }

        public void CloseDialog()
        {
            // The flag has to be set before Close(), because the FormClosing handler runs inside
            // Close() and would otherwise cancel it.
            m_completedOperation = true;
            Close();
        }

        /// <summary>
        /// Setting true lets the next close go through; setting false blocks closing again.
        /// </summary>
        public bool CompletedOperation
        {
            set
            {
                m_completedOperation = value;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Redraws the header after a resize so it matches the new width.
            m_formHeader.UpdateHeader();
        }

        private void LoadingDevicesProgress_Load(object sender, System.EventArgs e)
        {
            // Hide the titlebar
            CoreLib.Core.HideTitlebar(this);

            // Load always resets the flag, so a true value set before the window loads is lost;
            // the finish signal must come after the dialog is shown.
            m_completedOperation = false;

            if (m_parent != null)
            {
                int x, y;
                Point parentPos = m_parent.Location;
                // For example, a parent at X=100 with width 800 and this dialog's width of 366
                // gives x = 100 + 400 - 183 = 317; y is worked out the same way from heights.
                x = parentPos.X + (m_parent.Size.Width / 2) - (this.Size.Width / 2);
                y = m_parent.Location.Y + (m_parent.Size.Height / 2) - (this.Size.Height / 2);

                this.Location = new Point(x, y);
            }
        }

        private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !m_completedOperation;
        }
    }
}
