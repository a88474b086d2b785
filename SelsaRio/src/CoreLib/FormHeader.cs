/*
 * Draws a custom window title bar and gives it window behaviour for the form that hosts it. On
 * Load it copies the parent form's caption and box settings onto the minimize, maximize and close
 * buttons, sliding the remaining buttons right to close any gaps. A left press starts a drag:
 * MoveForm records the cursor's offset from the form's corner and hooks MouseMove and MouseUp on a
 * tracking control, which reposition the form and then unhook themselves. A double-click goes
 * through the maximize button, and the background paint draws a stretched image with a centred
 * title.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;


namespace CoreLib
{
public class FormHeader : UserControl
{
    /// <summary>
    /// Protected and passed in, so any control can drive a drag, not only the header itself.
    /// </summary>
    protected Control m_moveTrackingControl;
    /// <summary>
    /// Cursor position minus form location at the press, in screen pixels, held constant for the
    /// whole drag.
    /// </summary>
    protected Size m_moveSizeDifference = Size.Empty;


    protected bool m_ribbonDisplayed = true;
    public bool RibbonDisplayed
    {
        set { m_ribbonDisplayed = value; }
    }

    protected bool m_maximizeOnHeaderDoubleClick = true;
    public bool MaximizeOnHeaderDoubleClick
    {
        set { m_maximizeOnHeaderDoubleClick = value; }
    }

    protected string m_titleText = "";
    /// <summary>
    /// Overwritten on Load whenever the parent form's Text is not empty.
    /// </summary>
    public string TitleText
    {
        set { m_titleText = value; }
    }

    public FormHeader()
    {
        InitializeComponent();
    }

    public void UpdateHeader()
    {
        m_maximizeButton.UpdateWindowState();
    }

    private void FormHeader_Load(Object sender, System.EventArgs e)
    {
        if (ParentForm != null)
        {
            if (ParentForm.Text != "")
            {
                m_titleText = ParentForm.Text;
            }
            m_maximizeButton.Visible = ParentForm.MaximizeBox;
            m_minimizeButton.Visible = ParentForm.MinimizeBox;
            m_closeButton.Visible = ParentForm.ControlBox;

            // With the close button hidden, the other two move 20 pixels right into its place; if
            // maximize is hidden too, minimize moves a further 20, from x 6 to 46.
            if (!ParentForm.ControlBox)
            {
                m_maximizeButton.Location = new Point(m_maximizeButton.Location.X + 20, m_maximizeButton.Location.Y);
                m_minimizeButton.Location = new Point(m_minimizeButton.Location.X + 20, m_minimizeButton.Location.Y);
            }

            if (!m_maximizeButton.Visible)
            {
                m_minimizeButton.Location = new Point(m_minimizeButton.Location.X + 20, m_minimizeButton.Location.Y);
            }
        }
    }

    private void FormHeader_MouseDown(Object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            MoveForm(this, e.Location);
        }
    }

    protected void MoveForm(Control trackingControl, Point pMouseLocation)
    {
        if (ParentForm == null)
        {
            return;
        }
        m_moveTrackingControl = trackingControl;
        Point mousePosLocated = m_moveTrackingControl.PointToScreen(pMouseLocation);
        // A press at screen point (300,210) on a form at (250,200) gives an offset of (50,10);
        // moving the cursor to (400,260) then places the form at (350,250).
        m_moveSizeDifference = new Size(mousePosLocated.X - ParentForm.Location.X, mousePosLocated.Y - ParentForm.Location.Y);
        // The handlers stay attached until MouseUp; the mouse capture a control takes on a button
        // press keeps move events arriving even after the cursor leaves it.
        m_moveTrackingControl.MouseMove += new MouseEventHandler(m_moveTrackingControl_MouseMove);
        m_moveTrackingControl.MouseUp += new MouseEventHandler(m_moveTrackingControl_MouseUp);
    }

    protected void m_moveTrackingControl_MouseUp(Object sender, MouseEventArgs e)
    {
        // Removing a newly built delegate works because delegates compare equal by target and
        // method.
        m_moveTrackingControl.MouseMove -= new MouseEventHandler(m_moveTrackingControl_MouseMove);
        m_moveTrackingControl.MouseUp -= new MouseEventHandler(m_moveTrackingControl_MouseUp);
    }

    protected void m_moveTrackingControl_MouseMove(Object sender, MouseEventArgs e)
    {
        Point position = m_moveTrackingControl.PointToScreen(e.Location);
        ParentForm.Location = Point.Subtract(position, m_moveSizeDifference);
    }

    private void FormHeader_DoubleClick(Object sender, System.EventArgs e)
    {
        if (m_maximizeOnHeaderDoubleClick)
        {
            // Goes to the maximize button's Activate even when Load has hidden that button.
            m_maximizeButton.Activate();
        }
    }


    protected override void OnPaintBackground(PaintEventArgs e)
    {
        if (BackgroundImage != null)
        {
            // The image is stretched to twice the control's width so it still covers the header as
            // it grows; any height below the image is filled with a flat light blue.
            e.Graphics.DrawImage(BackgroundImage, new Rectangle(0, 0, Width * 2, BackgroundImage.Height), new Rectangle(0, 0, BackgroundImage.Width, BackgroundImage.Height), GraphicsUnit.Pixel );
            if (Height > BackgroundImage.Height)
            {
                using (SolidBrush fillBrush = new SolidBrush(Color.FromArgb(191, 219, 255)))
                {
                    e.Graphics.FillRectangle(fillBrush, new Rectangle(0, BackgroundImage.Height, Width * 2, Height - BackgroundImage.Height));
                }
            }

			if (m_titleText != "")
			{
                SizeF stringSize;
                using (Graphics g = this.CreateGraphics())
                {
                    stringSize = g.MeasureString(m_titleText, this.Font);
                }

                int x = 0;
                Brush brush = new SolidBrush(Color.FromArgb(57, 105, 181));
                if (m_ribbonDisplayed)
                {
                    // The title is centred, moved 100 pixels left when a ribbon is shown, and
                    // clamped at 0: a 726-pixel header with 126-pixel text gives x 300, or 200
                    // with the ribbon.
                    x = (Width - (int)stringSize.Width) / 2 - 100;
                }
                else
                {
                    x = (Width - (int)stringSize.Width) / 2;
                }
                if (x < 0)
                {
                    x = 0;
                }
                e.Graphics.DrawString(m_titleText, this.Font, brush, new Rectangle(x, 5, Width * 2, BackgroundImage.Height));
                brush.Dispose();
			}
        }
        else
        {
            base.OnPaintBackground(e);
        }
    }


    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHeader));
        this.m_panel = new System.Windows.Forms.Panel();
        this.m_minimizeButton = new MinimizeButton();
        this.m_maximizeButton = new MaximizeButton();
        this.m_closeButton = new CloseButton();
        this.m_panel.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_panel
        // 
        this.m_panel.Controls.Add(this.m_minimizeButton);
        this.m_panel.Controls.Add(this.m_maximizeButton);
        this.m_panel.Controls.Add(this.m_closeButton);
        this.m_panel.Dock = System.Windows.Forms.DockStyle.Right;
        this.m_panel.Location = new System.Drawing.Point(657, 0);
        this.m_panel.Name = "m_panel";
        this.m_panel.Size = new System.Drawing.Size(69, 26);
        this.m_panel.TabIndex = 4;
        // 
        // m_minimizeButton
        // 
        this.m_minimizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.m_minimizeButton.BackColor = System.Drawing.Color.Transparent;
        this.m_minimizeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_minimizeButton.BackgroundImage")));
        this.m_minimizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.m_minimizeButton.Location = new System.Drawing.Point(6, 4);
        this.m_minimizeButton.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.m_minimizeButton.Name = "m_minimizeButton";
        this.m_minimizeButton.Size = new System.Drawing.Size(18, 18);
        this.m_minimizeButton.TabIndex = 2;
        // 
        // m_maximizeButton
        // 
        this.m_maximizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.m_maximizeButton.BackColor = System.Drawing.Color.Transparent;
        this.m_maximizeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_maximizeButton.BackgroundImage")));
        this.m_maximizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.m_maximizeButton.Location = new System.Drawing.Point(26, 4);
        this.m_maximizeButton.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.m_maximizeButton.Name = "m_maximizeButton";
        this.m_maximizeButton.Size = new System.Drawing.Size(18, 18);
        this.m_maximizeButton.TabIndex = 3;
        // 
        // m_closeButton
        // 
        this.m_closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.m_closeButton.BackColor = System.Drawing.Color.Transparent;
        this.m_closeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_closeButton.BackgroundImage")));
        this.m_closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.m_closeButton.Location = new System.Drawing.Point(47, 4);
        this.m_closeButton.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        this.m_closeButton.Name = "m_closeButton";
        this.m_closeButton.Size = new System.Drawing.Size(18, 18);
        this.m_closeButton.TabIndex = 0;
        // 
        // FormHeader
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.m_panel);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Name = "FormHeader";
        this.Size = new System.Drawing.Size(726, 26);
        this.Load += new System.EventHandler(this.FormHeader_Load);
        this.DoubleClick += new System.EventHandler(this.FormHeader_DoubleClick);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormHeader_MouseDown);
        this.m_panel.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components = null;
    private CloseButton m_closeButton;
    private MinimizeButton m_minimizeButton;
    private MaximizeButton m_maximizeButton;
    private System.Windows.Forms.Panel m_panel;

    #endregion
}
}
