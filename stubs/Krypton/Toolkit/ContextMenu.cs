/*
 * Stand-in for the Krypton toolkit's context menus and button specs (ComponentFactory.Krypton.
 * Toolkit). A menu is shown as a Windows Forms ContextMenuStrip built from its items when it opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonContextMenu : Component
    {
        private readonly ContextMenuStrip m_strip = new ContextMenuStrip();

        public List<KryptonContextMenuItemBase> Items { get; } = new List<KryptonContextMenuItemBase>();

        internal void show(Control owner, Point location)
        {
            m_strip.Items.Clear();
            KryptonContextMenuItemBase.addAll(Items, m_strip.Items);
            m_strip.Show(owner, location);
        }
    }

    public abstract class KryptonContextMenuItemBase : Component
    {
        /// <summary>
        /// Adds the menu entries of this item to a strip's items.
        /// </summary>
        internal abstract void addTo(ToolStripItemCollection items);

        internal static void addAll(List<KryptonContextMenuItemBase> from, ToolStripItemCollection to)
        {
            foreach (KryptonContextMenuItemBase item in from)
                item.addTo(to);
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public event EventHandler Click;

        public string Text { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;

        public void PerformClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        internal override void addTo(ToolStripItemCollection items)
        {
            ToolStripMenuItem entry = new ToolStripMenuItem(Text, Image, delegate { PerformClick(); });
            entry.Enabled = Enabled;
            items.Add(entry);
        }
    }

    /// <summary>
    /// A block of items inside a menu.
    /// </summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public List<KryptonContextMenuItemBase> Items { get; } = new List<KryptonContextMenuItemBase>();

        internal override void addTo(ToolStripItemCollection items)
        {
            addAll(Items, items);
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        internal override void addTo(ToolStripItemCollection items)
        {
            items.Add(new ToolStripSeparator());
        }
    }

    /// <summary>
    /// Raised before a control shows its own context menu; Cancel keeps it from showing.
    /// </summary>
    public class ContextMenuArgs : CancelEventArgs
    {
    }

    /// <summary>
    /// An extra button a control shows beside its own content.
    /// </summary>
    public class ButtonSpec : Component
    {
        public event EventHandler Click;

        public string UniqueName { get; set; }

        internal void performClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }

    public class ButtonSpecAny : ButtonSpec
    {
        public Image Image { get; set; }
        public LabelStyle ToolTipStyle { get; set; }
    }
}
