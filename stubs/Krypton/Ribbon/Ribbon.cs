/*
 * Stand-in for the Krypton ribbon (ComponentFactory.Krypton.Ribbon). It docks at the top of its
 * form and shows, from the top: the application button with its menu and the quick access
 * buttons; the tab names with the button specs; then the groups of the selected tab, each with
 * its custom controls and its title below them. The parts are read when the ribbon is first
 * shown, since the program assigns the custom controls after InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum GroupItemSize { Large }

    public class KryptonRibbonTab : Component
    {
        public List<KryptonRibbonGroup> Groups { get; } = new List<KryptonRibbonGroup>();
        /// <summary>
        /// Key tips are only stored here, whereas Krypton shows them when Alt is pressed.
        /// </summary>
        public string KeyTip { get; set; }
        public string Text { get; set; }
    }

    public class KryptonRibbonGroup : Component
    {
        public List<KryptonRibbonGroupContainer> Items { get; } = new List<KryptonRibbonGroupContainer>();
        public bool AllowCollapsed { get; set; }
        public bool DialogBoxLauncher { get; set; }
        public Image Image { get; set; }
        public string KeyTipDialogLauncher { get; set; }
        public string KeyTipGroup { get; set; }
        public string TextLine1 { get; set; }
        public int MaximumWidth { get; set; }
    }

    public abstract class KryptonRibbonGroupContainer : Component
    {
    }

    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        public List<KryptonRibbonGroupItem> Items { get; } = new List<KryptonRibbonGroupItem>();
        public GroupItemSize MinimumSize { get; set; }
    }

    public abstract class KryptonRibbonGroupItem : Component
    {
    }

    public class KryptonRibbonGroupCustomControl : KryptonRibbonGroupItem
    {
        public Control CustomControl { get; set; }
        public string KeyTip { get; set; }
    }

    public class KryptonRibbonGroupTextBox : KryptonRibbonGroupItem
    {
        public Size MaximumSize { get; set; }
        public Size MinimumSize { get; set; }
        public int MaxLength { get; set; }
        public string Text { get; set; }
    }

    public class KryptonRibbonQATButton : Component
    {
        public event EventHandler Click;

        public bool Enabled { get; set; } = true;
        public Image Image { get; set; }
        public Image ImageDisabled { get; set; }
        public Keys ShortcutKeys { get; set; }
        public string Text { get; set; }
        public string ToolTipBody { get; set; }

        internal void performClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }

    public class KryptonRibbonRecentDoc : Component
    {
        public event EventHandler Click;

        public string Text { get; set; }
        public Color ImageTransparentColor { get; set; }
        public object Tag { get; set; }

        internal void performClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }

    public class ButtonSpecAppMenu : ButtonSpec
    {
        public PaletteButtonStyle Style { get; set; }
        public string Text { get; set; }
    }

    public class RibbonAppButton
    {
        public Image AppButtonImage { get; set; }
        public List<KryptonContextMenuItemBase> AppButtonMenuItems { get; } = new List<KryptonContextMenuItemBase>();
        public List<ButtonSpecAppMenu> AppButtonSpecs { get; } = new List<ButtonSpecAppMenu>();
        public List<KryptonRibbonRecentDoc> AppButtonRecentDocs { get; } = new List<KryptonRibbonRecentDoc>();
    }

    public class KryptonRibbon : Control, ISupportInitialize
    {
        private readonly ToolStrip m_appStrip = new ToolStrip();
        private readonly ToolStrip m_tabStrip = new ToolStrip();
        private readonly Panel m_groupPanel = new Panel();
        private readonly ToolStripDropDownButton m_appButton = new ToolStripDropDownButton();
        private KryptonRibbonTab m_selectedTab;

        /// <summary>
        /// Raised on a right click anywhere on the ribbon; the ribbon has no menu of its own to
        /// show, as the program turns off the QAT location and minimize options.
        /// </summary>
        public event EventHandler<ContextMenuArgs> ShowRibbonContextMenu;

        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            m_appStrip.GripStyle = ToolStripGripStyle.Hidden;
            m_tabStrip.GripStyle = ToolStripGripStyle.Hidden;
            m_groupPanel.Dock = DockStyle.Fill;
            Controls.Add(m_groupPanel);
            Controls.Add(m_tabStrip);
            Controls.Add(m_appStrip);
            m_appButton.DropDownOpening += delegate { fillAppMenu(); };
            m_appStrip.MouseUp += partMouseUp;
            m_tabStrip.MouseUp += partMouseUp;
            m_groupPanel.MouseUp += partMouseUp;
        }

        public List<ButtonSpecAny> ButtonSpecs { get; } = new List<ButtonSpecAny>();
        public List<Component> QATButtons { get; } = new List<Component>();
        public List<KryptonRibbonTab> RibbonTabs { get; } = new List<KryptonRibbonTab>();
        public RibbonAppButton RibbonAppButton { get; } = new RibbonAppButton();
        public bool ShowQATLocationOption { get; set; }
        public bool QATUserChange { get; set; }
        public bool AllowMinimizedChange { get; set; }

        public KryptonRibbonTab SelectedTab
        {
            get { return m_selectedTab; }
            set
            {
                m_selectedTab = value;
                if (Created)
                    showGroups();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The stub builds the strips only here, so tabs, quick access buttons and button specs
            // added later never show, and neither do later changes to their text or image. The
            // Krypton ribbon redraws as its collections change.
            showStrips();
            showGroups();
            Form form = FindForm();
            if (form != null)
            {
                form.KeyPreview = true;
                form.KeyDown += formKeyDown;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            partMouseUp(this, e);
        }

        private void partMouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (ShowRibbonContextMenu != null))
                ShowRibbonContextMenu(this, new ContextMenuArgs());
        }

        /// <summary>
        /// A quick access button's shortcut clicks it wherever the focus is on the form.
        /// </summary>
        private void formKeyDown(object sender, KeyEventArgs e)
        {
            foreach (Component component in QATButtons)
            {
                KryptonRibbonQATButton qat = component as KryptonRibbonQATButton;
                if ((qat != null) && qat.Enabled && (qat.ShortcutKeys == e.KeyData))
                {
                    e.Handled = true;
                    qat.performClick();
                }
            }
        }

        private void showStrips()
        {
            m_appStrip.Items.Clear();
            m_appButton.Image = RibbonAppButton.AppButtonImage;
            m_appStrip.Items.Add(m_appButton);
            foreach (Component component in QATButtons)
            {
                KryptonRibbonQATButton qat = component as KryptonRibbonQATButton;
                if (qat == null)
                    continue;
                ToolStripButton button = new ToolStripButton(qat.Text, qat.Image, delegate { qat.performClick(); });
                button.DisplayStyle = qat.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                button.ToolTipText = qat.ToolTipBody;
                // Enabled is copied once, so setting it later leaves this button as it was. The
                // shortcut in formKeyDown still reads it afresh. Krypton greys the quick access
                // button as soon as Enabled changes.
                button.Enabled = qat.Enabled;
                m_appStrip.Items.Add(button);
            }

            m_tabStrip.Items.Clear();
            foreach (KryptonRibbonTab tab in RibbonTabs)
            {
                ToolStripButton button = new ToolStripButton(tab.Text, null, delegate { SelectedTab = tab; });
                button.Tag = tab;
                m_tabStrip.Items.Add(button);
            }
            foreach (ButtonSpecAny spec in ButtonSpecs)
            {
                ToolStripButton button = new ToolStripButton(null, spec.Image, delegate { spec.performClick(); });
                button.Alignment = ToolStripItemAlignment.Right;
                m_tabStrip.Items.Add(button);
            }
        }

        private void showGroups()
        {
            foreach (ToolStripItem item in m_tabStrip.Items)
            {
                ToolStripButton button = item as ToolStripButton;
                if ((button != null) && (button.Tag != null))
                    button.Checked = button.Tag == m_selectedTab;
            }
            m_groupPanel.Controls.Clear();
            if (m_selectedTab != null)
            {
                int x = 0;
                foreach (KryptonRibbonGroup group in m_selectedTab.Groups)
                {
                    Control box = groupBox(group);
                    box.Location = new Point(x, 0);
                    m_groupPanel.Controls.Add(box);
                    x += box.Width;
                }
            }
        }

        /// <summary>
        /// A group's custom controls side by side above its title, as wide as they need.
        /// </summary>
        private Control groupBox(KryptonRibbonGroup group)
        {
            Panel box = new Panel();
            box.BorderStyle = BorderStyle.FixedSingle;
            box.Height = m_groupPanel.Height;
            box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom;
            Label title = new Label();
            title.Text = group.TextLine1;
            title.Dock = DockStyle.Bottom;
            title.Height = 16;
            title.TextAlign = ContentAlignment.MiddleCenter;
            box.Controls.Add(title);
            int x = 2;
            foreach (KryptonRibbonGroupContainer container in group.Items)
            {
                KryptonRibbonGroupTriple triple = container as KryptonRibbonGroupTriple;
                if (triple == null)
                    continue;
                foreach (KryptonRibbonGroupItem item in triple.Items)
                {
                    // Only custom controls show here; text boxes and any other items are skipped,
                    // whereas the Krypton ribbon draws every group item.
                    KryptonRibbonGroupCustomControl custom = item as KryptonRibbonGroupCustomControl;
                    if ((custom == null) || (custom.CustomControl == null))
                        continue;
                    custom.CustomControl.Location = new Point(x, 2);
                    box.Controls.Add(custom.CustomControl);
                    x += custom.CustomControl.Width + 2;
                }
            }
            // MaximumWidth, Image, AllowCollapsed and DialogBoxLauncher are only stored here.
            // Krypton keeps a group within its maximum width and draws a launcher button by the
            // title when DialogBoxLauncher is set.
            box.Width = Math.Max(x, TextRenderer.MeasureText(title.Text ?? string.Empty, title.Font).Width + 8);
            return box;
        }

        /// <summary>
        /// The application menu: its items, then the recent documents, then the button specs.
        /// </summary>
        private void fillAppMenu()
        {
            m_appButton.DropDownItems.Clear();
            KryptonContextMenuItemBase.addAll(RibbonAppButton.AppButtonMenuItems, m_appButton.DropDownItems);
            if (RibbonAppButton.AppButtonRecentDocs.Count > 0)
                m_appButton.DropDownItems.Add(new ToolStripSeparator());
            foreach (KryptonRibbonRecentDoc doc in RibbonAppButton.AppButtonRecentDocs)
                m_appButton.DropDownItems.Add(new ToolStripMenuItem(doc.Text, null, delegate { doc.performClick(); }));
            if (RibbonAppButton.AppButtonSpecs.Count > 0)
                m_appButton.DropDownItems.Add(new ToolStripSeparator());
            foreach (ButtonSpecAppMenu spec in RibbonAppButton.AppButtonSpecs)
                m_appButton.DropDownItems.Add(new ToolStripMenuItem(spec.Text, null, delegate { spec.performClick(); }));
        }
    }
}
