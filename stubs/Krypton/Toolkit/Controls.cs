/*
 * Stand-in for the Krypton toolkit's controls (ComponentFactory.Krypton.Toolkit): each is the
 * Windows Forms control it stands for, with the Krypton values and palette states on top.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonLabel : Label
    {
        private readonly LabelValues m_values;

        public KryptonLabel()
        {
            AutoSize = true;
            m_values = new LabelValues(this);
        }

        public LabelValues Values
        {
            get { return m_values; }
        }

        public PaletteContent StateCommon { get; } = new PaletteContent();
        public PaletteContent StateNormal { get; } = new PaletteContent();
    }

    public class KryptonButton : Button
    {
        private readonly ButtonValues m_values;

        public KryptonButton()
        {
            m_values = new ButtonValues(this);
        }

        public ButtonValues Values
        {
            get { return m_values; }
        }

        public PaletteTriple StateCommon { get; } = new PaletteTriple();
        public PaletteTriple StateNormal { get; } = new PaletteTriple();
        public PaletteTriple StateDisabled { get; } = new PaletteTriple();
        public PaletteTriple StatePressed { get; } = new PaletteTriple();
        public PaletteTriple StateTracking { get; } = new PaletteTriple();
    }

    /// <summary>
    /// A button with a drop arrow at its right edge: a click on the arrow opens the menu at the
    /// DropDownPosition side, a click elsewhere is an ordinary click.
    /// </summary>
    public class KryptonDropButton : KryptonButton
    {
        private const int ARROW_WIDTH = 14;
        private bool m_onArrow;

        public KryptonContextMenu KryptonContextMenu { get; set; }
        public VisualOrientation DropDownPosition { get; set; }
        public int SelectedIndex { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_onArrow = e.X >= Width - ARROW_WIDTH;
            base.OnMouseDown(e);
        }

        protected override void OnClick(System.EventArgs e)
        {
            if (m_onArrow && KryptonContextMenu != null)
            {
                m_onArrow = false;
                if (DropDownPosition == VisualOrientation.Right)
                    KryptonContextMenu.show(this, new Point(Width, 0));
                else
                    KryptonContextMenu.show(this, new Point(0, Height));
            }
            else
            {
                base.OnClick(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - ARROW_WIDTH / 2;
            int y = Height / 2;
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText,
                new Point[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
        }
    }

    /// <summary>
    /// PanelBackStyle is only stored here, whereas Krypton paints the panel background in that
    /// style.
    /// </summary>
    public class KryptonPanel : Panel, ISupportInitialize
    {
        public PaletteBackStyle PanelBackStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A panel with a primary heading above and a secondary heading below its inner Panel, which
    /// holds the content. The primary heading is the group's Text.
    /// </summary>
    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        private readonly KryptonPanel m_panel = new KryptonPanel();
        private readonly Label m_primary = new Label();
        private readonly Label m_secondary = new Label();
        private readonly HeaderValues m_valuesPrimary;
        private readonly HeaderValues m_valuesSecondary;
        private bool m_headerVisiblePrimary = true;
        private bool m_headerVisibleSecondary = true;

        public KryptonHeaderGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            m_primary.Dock = DockStyle.Top;
            m_primary.TextAlign = ContentAlignment.MiddleLeft;
            m_secondary.Dock = DockStyle.Bottom;
            m_secondary.TextAlign = ContentAlignment.MiddleLeft;
            m_panel.Dock = DockStyle.Fill;
            Controls.Add(m_panel);
            Controls.Add(m_primary);
            Controls.Add(m_secondary);
            m_valuesPrimary = new HeaderValues(this);
            m_valuesSecondary = new HeaderValues(m_secondary);
        }

        public KryptonPanel Panel
        {
            get { return m_panel; }
        }

        public HeaderValues ValuesPrimary
        {
            get { return m_valuesPrimary; }
        }

        public HeaderValues ValuesSecondary
        {
            get { return m_valuesSecondary; }
        }

        public bool HeaderVisiblePrimary
        {
            get { return m_headerVisiblePrimary; }
            set { m_headerVisiblePrimary = value; m_primary.Visible = value; }
        }

        public bool HeaderVisibleSecondary
        {
            get { return m_headerVisibleSecondary; }
            set { m_headerVisibleSecondary = value; m_secondary.Visible = value; }
        }

        /// <summary>
        /// These are only stored here, so both headings keep the system look, whereas Krypton draws
        /// them in the chosen styles.
        /// </summary>
        public PaletteBackStyle GroupBackStyle { get; set; }
        public HeaderStyle HeaderStylePrimary { get; set; }

        protected override void OnTextChanged(System.EventArgs e)
        {
            m_primary.Text = Text;
            base.OnTextChanged(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonComboBox : ComboBox
    {
        /// <summary>
        /// The inner combo box, which is this control.
        /// </summary>
        public ComboBox ComboBox
        {
            get { return this; }
        }

        public PaletteComboBoxState StateActive { get; } = new PaletteComboBoxState();
    }

    /// <summary>
    /// In the stub the control is the text box itself, whereas the Krypton text box hosts an inner
    /// TextBox inside its own bordered control.
    /// </summary>
    public class KryptonTextBox : TextBox
    {
    }

    public class KryptonCheckBox : CheckBox
    {
        private readonly LabelValues m_values;
        private VisualOrientation m_checkPosition;

        public KryptonCheckBox()
        {
            m_values = new LabelValues(this);
        }

        public LabelValues Values
        {
            get { return m_values; }
        }

        /// <summary>
        /// Right puts the box after the text.
        /// </summary>
        public VisualOrientation CheckPosition
        {
            get { return m_checkPosition; }
            set
            {
                m_checkPosition = value;
                // Top and Bottom also put the box at the left here, whereas Krypton places it
                // above or below the text.
                CheckAlign = value == VisualOrientation.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }

    public class KryptonRadioButton : RadioButton
    {
        private readonly LabelValues m_values;

        public KryptonRadioButton()
        {
            m_values = new LabelValues(this);
        }

        public LabelValues Values
        {
            get { return m_values; }
        }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
    }

    /// <summary>
    /// A plain form with the system border and title bar, whereas the Krypton form draws its own
    /// border and title bar in the palette.
    /// </summary>
    public class KryptonForm : Form
    {
    }

    /// <summary>
    /// Holds the palette the program asks for; every control here draws in the system colours.
    /// </summary>
    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }

        public PaletteModeManager GlobalPaletteMode { get; set; }
    }
}
