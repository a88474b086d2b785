/*
 * Stand-in for the Krypton navigator (ComponentFactory.Krypton.Navigator): a tab control whose
 * pages are tab pages, raising SelectedPageChanged whenever the selected page changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    /// <summary>
    /// Holds only Hide, whereas the Krypton enum also has values that show or enable a button.
    /// </summary>
    public enum ButtonDisplay { Hide }

    public enum ButtonDisplayLogic { None }

    public enum BarItemSizing { SameWidthAndHeight }

    public class NavigatorButton
    {
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
    }

    public class NavigatorHeader
    {
        public bool HeaderVisibleBar { get; set; }
    }

    public class NavigatorBar
    {
        public BarItemSizing ItemSizing { get; set; }
    }

    public class NavigatorPanel
    {
        public PaletteBackStyle PanelBackStyle { get; set; }
    }

    public class KryptonNavigator : TabControl, ISupportInitialize
    {
        /// <summary>
        /// The index SelectedPageChanged last told of: a tab control without a window does not
        /// raise SelectedIndexChanged, so the setter checks for a change as well.
        /// </summary>
        private int m_shownIndex = -1;

        public event EventHandler SelectedPageChanged;

        /// <summary>
        /// The stub gives plain tab pages here, whereas the Krypton navigator's Pages is its own
        /// page collection.
        /// </summary>
        public TabPageCollection Pages
        {
            get { return TabPages; }
        }

        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorHeader Header { get; } = new NavigatorHeader();
        public NavigatorBar Bar { get; } = new NavigatorBar();
        public NavigatorPanel Panel { get; } = new NavigatorPanel();
        public PaletteBackStyle PageBackStyle { get; set; }

        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { base.SelectedIndex = value; pageChanged(); }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            pageChanged();
        }

        private void pageChanged()
        {
            if (base.SelectedIndex == m_shownIndex)
                return;
            m_shownIndex = base.SelectedIndex;
            if (SelectedPageChanged != null)
                SelectedPageChanged(this, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PalettePage
    {
        public PaletteTriple Tab { get; } = new PaletteTriple();
    }

    public class KryptonPage : TabPage, ISupportInitialize
    {
        public bool LastVisibleSet { get; set; }
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }
        public PalettePage StateCommon { get; } = new PalettePage();
        public PalettePage StatePressed { get; } = new PalettePage();
        public PalettePage StateTracking { get; } = new PalettePage();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
