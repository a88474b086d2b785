/*
 * Stand-in for the Krypton toolkit's palette state and value objects (ComponentFactory.Krypton.
 * Toolkit). The palette states are plain data the designers fill in; the value objects show their
 * text and image on the control that owns them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class PaletteBack
    {
        public InheritBool Draw { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public Color Color1 { get; set; }
    }

    public class PaletteBorder
    {
        public InheritBool Draw { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    public class PaletteContentText
    {
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
        public InheritBool MultiLine { get; set; }
        public PaletteTextTrim Trim { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
        public Font Font { get; set; }
        public Color Color1 { get; set; }
    }

    public class PaletteContentImage
    {
        public PaletteImageEffect Effect { get; set; }
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
        public Color ImageColorMap { get; set; }
    }

    /// <summary>
    /// Content of a state: the whole state of a label, the Content part of the other states.
    /// </summary>
    public class PaletteContent
    {
        public Padding Padding { get; set; }
        public PaletteContentText ShortText { get; } = new PaletteContentText();
        public PaletteContentText LongText { get; } = new PaletteContentText();
        public PaletteContentImage Image { get; } = new PaletteContentImage();
    }

    public class PaletteTriple
    {
        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteContent Content { get; } = new PaletteContent();
    }

    public class PaletteComboBoxState
    {
        public PaletteTriple ComboBox { get; } = new PaletteTriple();
    }

    /// <summary>
    /// Text of a label, check box or radio button: it is the control's own Text.
    /// </summary>
    public class LabelValues
    {
        private readonly Control m_owner;

        public LabelValues(Control owner)
        {
            m_owner = owner;
        }

        public string Text
        {
            get { return m_owner.Text; }
            set { m_owner.Text = value; }
        }
    }

    /// <summary>
    /// A heading of a header group, shown by the label it is given.
    /// </summary>
    public class HeaderValues
    {
        private readonly Control m_target;

        public HeaderValues(Control target)
        {
            m_target = target;
        }

        public string Heading
        {
            get { return m_target.Text; }
            set { m_target.Text = value; }
        }

        public Image Image { get; set; }
    }

    /// <summary>
    /// Text, extra text and image of a button. The button shows the text with the extra text
    /// below it, and the image above both; ImageNormal is the button's image as well.
    /// </summary>
    public class ButtonValues
    {
        private readonly ButtonImageStates m_imageStates;
        private readonly Button m_owner;
        private string m_text = string.Empty;
        private string m_extraText = string.Empty;

        public ButtonValues(Button owner)
        {
            m_owner = owner;
            m_imageStates = new ButtonImageStates(owner);
        }

        public string Text
        {
            get { return m_text; }
            set { m_text = value; showText(); }
        }

        public string ExtraText
        {
            get { return m_extraText; }
            set { m_extraText = value; showText(); }
        }

        public Image Image
        {
            get { return m_owner.Image; }
            set
            {
                m_owner.Image = value;
                m_owner.TextImageRelation = TextImageRelation.ImageAboveText;
            }
        }

        public ButtonImageStates ImageStates
        {
            get { return m_imageStates; }
        }

        private void showText()
        {
            if (m_extraText.Length == 0)
                m_owner.Text = m_text;
            else if (m_text.Length == 0)
                m_owner.Text = m_extraText;
            else
                m_owner.Text = m_text + "\n" + m_extraText;
        }
    }

    public class ButtonImageStates
    {
        private readonly Button m_owner;

        public ButtonImageStates(Button owner)
        {
            m_owner = owner;
        }

        public Image ImageNormal
        {
            get { return m_owner.Image; }
            set { m_owner.Image = value; }
        }

        public Image ImagePressed { get; set; }
        public Image ImageTracking { get; set; }
        public Image ImageDisabled { get; set; }
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }
}
