/*
 * Drives TreeViewMS selection through OnBeforeSelect and OnAfterSelect, the way a mouse click
 * would, with Ctrl or Shift set in the Windows Forms keyboard state by reflection. ClickedTree
 * listens to itself and records each update and each selection-done signal in Heard. Tests can
 * then check both SelectedNodes and the order of the notifications. The second test puts the tree
 * in a shown, scrolled window to check that whole-tree operations also reach nodes outside the
 * view.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using TreeViewMS;
using Xunit;

namespace PowerTool.Tests
{
    // A TreeViewMS that is clicked as the mouse would, with Ctrl or Shift held down.
    class ClickedTree : TreeViewMS.TreeViewMS, TreeNodeMSListener
    {
        public readonly List<string> Heard = new List<string>();

        public ClickedTree()
        {
            ImageList = new ImageList();
            // Registering itself as a listener sends every selection change the base class reports
            // into Heard.
            addUpdateListener(this);
        }

        public void click(TreeNode node, Keys modifiers = Keys.None)
        {
            // The keys are cleared in finally, so an exception inside the handlers cannot leave
            // Ctrl or Shift held for the next click.
            HeldKeys.Set(modifiers);
            try
            {
                TreeViewCancelEventArgs before = new TreeViewCancelEventArgs(node, false, TreeViewAction.ByMouse);
                OnBeforeSelect(before);
                // A handler can set Cancel during OnBeforeSelect; when it does, OnAfterSelect is
                // skipped.
                if (!before.Cancel)
                    OnAfterSelect(new TreeViewEventArgs(node, TreeViewAction.ByMouse));
            }
            finally { HeldKeys.Set(Keys.None); }
        }

        /// <summary>
        /// Entries read like "eSelectionAdded a": the status, then the node's text.
        /// </summary>
        public void treeNodeMSUpdated(TreeNodeMSUpdateEvent e) { Heard.Add(e.Status + " " + e.Item.Text); }
        public void treeSelectionDone() { Heard.Add("done"); }
        public void deleteSelectedNodes(TreeNodeMSUpdateEvent e) { }
        public void rightClickSelectedNode() { }
    }

    // Control.ModifierKeys under Mono reads the X11 keyboard's key state table; the tests set it there.
    static class HeldKeys
    {
        public static void Set(Keys keys)
        {
            // Private field names are used to reach the driver's keyboard and its key_state_table.
            // If a name is absent, GetField returns null and the next call throws
            // NullReferenceException.
            object state = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
                .GetField("driver", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            object keyboard = state.GetType().GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] table = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            // Both entries are written on every call, so Set(Keys.None) releases any key held
            // earlier.
            table[(int)Keys.ShiftKey] = (byte)((keys & Keys.Shift) != 0 ? 0x80 : 0);
            table[(int)Keys.ControlKey] = (byte)((keys & Keys.Control) != 0 ? 0x80 : 0);
        }
    }

    public class TreeViewMSTests
    {
        /// <summary>
        /// The children a, b and c are added in that order, and Shift ranges follow it.
        /// </summary>
        static ClickedTree tree(out TreeNode a, out TreeNode b, out TreeNode c)
        {
            ClickedTree t = new ClickedTree();
            TreeNode root = t.Nodes.Add("root");
            a = root.Nodes.Add("a");
            b = root.Nodes.Add("b");
            c = root.Nodes.Add("c");
            return t;
        }

        [Fact]
        public void CtrlTogglesShiftExtendsFromTheAnchorAndListenersHearEachChange()
        {
            TreeNode a, b, c;
            ClickedTree t = tree(out a, out b, out c);

            t.click(a);
            // A plain click on a selects it and sets the anchor. Ctrl on c then adds c and keeps
            // a.
            t.click(c, Keys.Control);
            Assert.Equal(new object[] { a, c }, t.SelectedNodes.ToArray());
            Assert.Equal(new[] { "eSelectionAdded a", "done", "eSelectionAdded c", "done" }, t.Heard);

            t.Heard.Clear();
            // Ctrl on a node that is already selected removes it.
            t.click(a, Keys.Control);
            Assert.Equal(new object[] { c }, t.SelectedNodes.ToArray());
            Assert.Equal(new[] { "eSelectionRemoved a", "done" }, t.Heard);

            t.click(a);
            // Heard is cleared after the plain click, so the next assertion holds only the Shift
            // click's events: one added event each for a, b and c, then a single done.
            t.Heard.Clear();
            t.click(c, Keys.Shift);
            Assert.Equal(new object[] { a, b, c }, t.SelectedNodes.ToArray());
            Assert.Equal(new[] { "eSelectionAdded a", "eSelectionAdded b", "eSelectionAdded c", "done" }, t.Heard);
        }

        [Fact]
        public void SelectAllGroupsAndTheDuplicateCheckTakeTheWholeTreeWhileItIsScrolled()
        {
            using (Form window = new Form())
            {
                ClickedTree t = new ClickedTree();
                t.Dock = DockStyle.Fill;
                window.Controls.Add(t);
                TreeNode root = t.Nodes.Add("root");
                for (int i = 0; i < 40; i++)
                    root.Nodes.Add("d" + i);
                root.Expand();
                // The window must be shown before TopNode is set. Assert.Same confirms the view
                // really starts at d20.
                window.Show();
                t.TopNode = root.Nodes[20];
                Assert.Same(root.Nodes[20], t.TopNode);

                // Showing the window selects the root and its subtree.
                t.deselectAll();
                // deselectAll first means the count of 41 is exactly the root plus its 40
                // children.
                t.selectAll();
                Assert.Equal(41, t.SelectedNodes.Count);
                Assert.Same(root, t.getAllGroups()[0]);
                TreeNode added = new TreeNode("d3");
                // d3 lies above the scrolled top, yet the duplicate check still finds it and
                // renames the new node d3(1).
                t.checkForDuplicateName(added);
                Assert.Equal("d3(1)", added.Text);
            }
        }
    }
}
