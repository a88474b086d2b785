/*
 * Extends TreeView so that it keeps its own selection list, m_selectedNodes, instead of the native
 * single selection, and paints those nodes with the system highlight colours. OnBeforeSelect and
 * OnAfterSelect read the Ctrl and Shift state to toggle a subtree, extend a range from the
 * m_firstNode anchor, or replace the selection, and OnKeyDown moves or acts on that same list.
 * Each change is reported to registered TreeNodeMSListener objects as per-node update events,
 * followed by a treeSelectionDone call. Nodes whose ImageIndex equals the image list's count are
 * treated as groups, and all others as devices, by the listing and counting helpers.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace TreeViewMS
{
	/// <summary>
	/// Simplified TreeView modified to make a multi-select TreeView
	/// </summary>
	public class TreeViewMS : TreeView
	{
		/// <summary>
		/// The actual selection, in the order nodes were added; OnKeyDown uses its last entry as
		/// the current position.
		/// </summary>
		protected ArrayList         m_selectedNodes;
		
		protected TreeNode			m_lastNode;
		/// <summary>
		/// Anchor for Shift ranges: set by non-Shift user selections and moved to the clicked node
		/// after each Shift selection.
		/// </summary>
		protected TreeNode			m_firstNode;
        protected ArrayList         m_updateListeners;        

        /// <summary>
        /// Kept per instance; each constructor starts it at zero for that tree only.
        /// </summary>
        private uint                m_duplicateCounter;

        public TreeViewMS() : base()
		{
            m_selectedNodes = new ArrayList();			
            m_updateListeners = new ArrayList();
            m_duplicateCounter = 0;
        }

        public ArrayList SelectedNodes
        {
            get { return m_selectedNodes; }
            // The old list object is cleared before being replaced (unless the same list is
            // assigned back), so a caller still holding it sees it empty; the new list is kept
            // by reference, not copied.
            set
            {          
                removePaintFromNodes();
                if (value != m_selectedNodes)
                    m_selectedNodes.Clear();
                m_selectedNodes = value;
                paintSelectedNodes();
            }
        }

		/// <summary>
		/// Runs before OnAfterSelect; cancelling here stops the native selection and skips
		/// OnAfterSelect for that click.
		/// </summary>
		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			base.OnBeforeSelect(e);			
			
            // make sure we know if someone tried to multiselect before  
            // the actual tree node was selected
			bool bControl = (Control.ModifierKeys == Keys.Control);
			bool bShift = (Control.ModifierKeys == Keys.Shift);		

			if (bControl && m_selectedNodes.Contains(e.Node))
			{	// someone has selected the same node twice... deselect it				

                // A Ctrl-click on an already selected node toggles it and its whole subtree off;
                // leaves get one removal event each, and a parent's own node gets none.
                e.Cancel = true;

                // remove the paint and the node from the selected tree and update listeners
                recursiveRemovePaintFromNodes(e.Node);                
                recursiveDeselectAll(e.Node); 

                // change the status of the node(s)
                if (e.Node.Nodes.Count == 0)    // check if single top-level node
                    fireNodeUpdateEvent(e.Node, TreeNodeMSChange.eSelectionRemoved);
                else
                    recursiveChangeSelection(e.Node, TreeNodeMSChange.eSelectionRemoved);

                fireSelectionDoneEvent(); 
                return;
            }
			else if (e.Action == TreeViewAction.ByKeyboard)
			{	// deal with keyboard events in the onkeydown event...don't let normal
				// keyboard select happen
				e.Cancel = true;
			}
			
			m_lastNode = e.Node;
			
			// Action is Unknown for selections made in code, so those do not move the Shift
			// anchor.
			if (!bShift && e.Action != TreeViewAction.Unknown)					
				m_firstNode = e.Node;			
		}
		
		protected override void OnAfterSelect(TreeViewEventArgs e)
		{			
			base.OnAfterSelect(e);
			
			// Clearing the native selection keeps only the custom highlight visible and lets a
			// later click on the same node raise selection again.
			SelectedNode = null;		// don't allow an actual selected node
		
			bool bControl = (Control.ModifierKeys == Keys.Control);
			bool bShift = (Control.ModifierKeys == Keys.Shift);
					
			// want to add the nodes to the selected node list			
			if (bControl && (!m_selectedNodes.Contains(e.Node)))
			{									
                // add all the nodes to the selected tree
				recursiveSelectAll(e.Node);				

                // change the status of the node(s)
                if (e.Node.Nodes.Count > 0)    // check if single top-level node
                    recursiveChangeSelection(e.Node, TreeNodeMSChange.eSelectionAdded);
                else
                    fireNodeUpdateEvent(e.Node, TreeNodeMSChange.eSelectionAdded);
                
                paintSelectedNodes();
                fireSelectionDoneEvent();
            }
            else if (bShift)
			{							
				Queue tempSelectedNodes = new Queue();
				TreeNode t = m_firstNode != null ? m_firstNode : e.Node;
				TreeNode t2 = e.Node;
		
				// isParent(a, b) is true when a is an ancestor of b; the second call catches the
				// reverse order so t ends up the ancestor.
				bool bIsParent = isParent(t, t2);
				
				if (!bIsParent)
				{
					bIsParent = isParent(t2, t);
					
					if (bIsParent)
					{ // swap the nodes around, so that t is the parent, t2 is the child
						TreeNode temp = t;
						t = t2;
						t2 = temp;
					}
				}
                        	
				if (bIsParent)
				{	// source and destination are not on the same level of hierarchy
					// a little slow... there must be a better way...
					for (TreeNode temp = t2; temp != t.Parent; temp = temp.Parent)
					{
						if (!m_selectedNodes.Contains(temp))
							tempSelectedNodes.Enqueue(temp);
                    }
			
					// don't go any further - cannot select records from different children 
					// of the same parent node (there's no way to know which record the 
					// user wants).
				}
				else if (t.Parent == t2.Parent)	// make sure that they are the same depth
				{					
					// Same-parent range: with indices 4 and 1 the nodes are swapped to walk 1 to 4
					// through NextNode; for a node with children, recursiveEnqueue queues its
					// descendants.
					int index = t.Index;
					int index2 = t2.Index;
					TreeNode tempSwap;
					
					if (index2 < index) 
					{	// want them to be in the correct direction for the following code
						tempSwap = t;
						t = t2;
						t2 = tempSwap;
						
						index = t.Index;
						index2 = t2.Index;
					}	
								
					TreeNode tempNext = t;
					
					for (; index <= index2; index++) 
					{
						if (!m_selectedNodes.Contains(tempNext)) 
						{
							if (tempNext.Nodes.Count > 0)						
								recursiveEnqueue(tempNext, tempSelectedNodes);
							else
								tempSelectedNodes.Enqueue(tempNext);
						}
						
						tempNext = tempNext.NextNode;
					}										
				}
				else
				{	// the two nodes are on different levels of the hierarchy...
					// the easiest way to handle this is to just make sure that 
					// t and t2 are both in the selector
					if (!m_selectedNodes.Contains(t)) 
						tempSelectedNodes.Enqueue(t);					
					
					if (!m_selectedNodes.Contains(t2)) 
						tempSelectedNodes.Enqueue(t2);
				}

				// Events go out for the whole selection, including nodes selected earlier, and
				// fireSelectedNodeUpdateEvent also sends treeSelectionDone.
				m_selectedNodes.AddRange(tempSelectedNodes);
				fireSelectedNodeUpdateEvent(TreeNodeMSChange.eSelectionAdded);
				paintSelectedNodes();				
				m_firstNode = e.Node;	// so that we can do successive shift selects				
			}
			else
			{
                // remove the highlighted nodes and notify the listeners of the new 
                // selection node
				if (m_selectedNodes != null && m_selectedNodes.Count > 0)
				{
					removePaintFromNodes();
					fireSelectedNodeUpdateEvent(TreeNodeMSChange.eSelectionRemoved);
					m_selectedNodes.Clear();
				}

                // add all the nodes to the selected tree
				recursiveSelectAll(e.Node);

                // change the status of the node(s)
                if (e.Node.Nodes.Count > 0)    // check if single top-level node
                    fireSelectedNodeUpdateEvent(TreeNodeMSChange.eSelectionAdded);
                else
                    fireNodeUpdateEvent(e.Node, TreeNodeMSChange.eSelectionAdded);

                paintSelectedNodes();
                fireSelectionDoneEvent();
			}
		}

		/// <summary>
		/// Key handling acts on the most recently added node; Up and Down replace the selection
		/// with the neighbouring visible node, while Delete and the menu keys leave newNode null,
		/// so changeSelectedNode does nothing. Base handling is not called.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
            // we will handle all key strokes for this selection subclass
			if (m_selectedNodes.Count > 0)
            {
                TreeNode node = (TreeNode)m_selectedNodes[m_selectedNodes.Count - 1];
                TreeNode newNode = null;

                if ((e.KeyCode == Keys.Up) && (node.PrevVisibleNode != null))
                    newNode = node.PrevVisibleNode;
                else if ((e.KeyCode == Keys.Down) && (node.NextVisibleNode != null))
                    newNode = node.NextVisibleNode;
                else if (e.KeyCode == Keys.Delete)
                    fireSelectedNodeDeleteEvent(node);
                // menu button key or SHIFT + F10 button
                else if ((e.KeyValue == 93) || (e.KeyCode == Keys.F10 && e.Shift))
                    fireSelectedNodeRightClickEvent();

                changeSelectedNode(newNode);
            }
            else
                e.Handled = true;
		}

        /// <summary>
        /// Code for manually handling the tree node selections
        /// </summary>

        public void selectAll() 
		{			
			// Every root node and its subtree is selected; no listener events are sent.
			foreach (TreeNode node in Nodes)
				recursiveSelectAll(node);
			paintSelectedNodes();
		}
		
		private void recursiveSelectAll(TreeNode node)
		{
			if (!m_selectedNodes.Contains(node))
				m_selectedNodes.Add(node);
			
			foreach (TreeNode temp in node.Nodes) 
				recursiveSelectAll(temp);			
		}
		
		public void deselectAll()
		{
			// Only clears the highlight and the list; listeners are not told.
			removePaintFromNodes();
			m_selectedNodes.Clear();
		}
		
		private void recursiveDeselectAll(TreeNode node)
		{
			if (m_selectedNodes.Contains(node))
				m_selectedNodes.Remove(node);
			
			foreach (TreeNode temp in node.Nodes) 
				recursiveDeselectAll(temp);			
		}

        /// <summary>
        /// Counts selected nodes that are not groups.
        /// </summary>
        public int getNumSelectedDevices()
        {
            int iNumSelected = 0;

            foreach (TreeNode node in m_selectedNodes)
                if (node.ImageIndex != ImageList.Images.Count)
                    ++iNumSelected;

            return (iNumSelected);
        }

        /// <summary>
        /// Queues descendants only, never the passed node itself; a child's own descendants are
        /// queued before the child, and nodes already selected are skipped.
        /// </summary>
        private void recursiveEnqueue(TreeNode node, Queue queue)
		{
			foreach (TreeNode temp in node.Nodes) 
			{
				if (temp.Nodes.Count > 0)						
					recursiveEnqueue(temp, queue);
				
				if (!m_selectedNodes.Contains(temp))
					queue.Enqueue(temp);
			}
		}

        /////////////////////////////////////////////////////////
        // Code for manually changing tree node selections
        /////////////////////////////////////////////////////////

        private void recursiveChangeSelection(TreeNode node, TreeNodeMSChange selection)
        {
            // Only leaves get events; intermediate nodes are passed over.
            foreach (TreeNode temp in node.Nodes)
            {
                if (temp.Nodes.Count > 0)
                    recursiveChangeSelection(temp, selection);
                else
                    fireNodeUpdateEvent(temp, selection);
            }
        }

        /// <summary>
        /// Replaces the whole selection with one node: removal events for the old nodes, then an
        /// added event only if the new node is not a group. A null node leaves everything
        /// unchanged.
        /// </summary>
        public void changeSelectedNode(TreeNode newNode)
        {
            if (newNode != null)
            {
                // this will force the selection to change
                fireSelectedNodeUpdateEvent(TreeNodeMSChange.eSelectionRemoved);
                deselectAll();

                if (newNode.ImageIndex == ImageList.Images.Count)
                    m_selectedNodes.Add(newNode);
                else
                {
                    m_selectedNodes.Add(newNode);
                    fireNodeUpdateEvent(newNode, TreeNodeMSChange.eSelectionAdded);
                }

                paintSelectedNodes();
                fireSelectionDoneEvent();
            }
        }

        /////////////////////////////////////////////////////////
        // Code for fireing updates to UpdateListeners
        // Interesting in only knowing what nodes are currently selected -
        // ie. filter out who has control/shift    
        /////////////////////////////////////////////////////////

        public void addUpdateListener(TreeNodeMSListener listener)
        {
            m_updateListeners.Add(listener);
        }

        public void removeUpdateListener(TreeNodeMSListener listener)
        {
            m_updateListeners.Remove(listener);
        }

        public void clearUpdateListeners()
        {
            m_updateListeners.Clear();
        }

        protected void fireNodeUpdateEvent(TreeNode node, TreeNodeMSChange eNodeEvent)
        {
            // One event object is created and handed to every listener in turn.
            TreeNodeMSUpdateEvent newEvent = new TreeNodeMSUpdateEvent(node, eNodeEvent);

            // Listeners run in registration order; one that throws stops the rest from being
            // notified.
            foreach(TreeNodeMSListener listener in m_updateListeners)
                listener.treeNodeMSUpdated(newEvent);
        }

        protected void fireSelectedNodeUpdateEvent(TreeNodeMSChange eNodeEvent)
        {            
            foreach (TreeNode node in m_selectedNodes)
                fireNodeUpdateEvent(node, eNodeEvent);

            fireSelectionDoneEvent();
        }
        
        ////////////////////////////////////////////////////////
        // Various Update Events
        ////////////////////////////////////////////////////////

        protected void fireSelectionDoneEvent()
        {
            foreach (TreeNodeMSListener listener in m_updateListeners)
                listener.treeSelectionDone();
        }

        protected void fireSelectedNodeDeleteEvent(TreeNode node)
        {
            // Carries only the single node passed in, marked as removed; deleting anything is left
            // to the listeners.
            TreeNodeMSUpdateEvent newEvent = new TreeNodeMSUpdateEvent(node, TreeNodeMSChange.eSelectionRemoved);

            foreach (TreeNodeMSListener listener in m_updateListeners)
                listener.deleteSelectedNodes(newEvent);
        }

        protected void fireSelectedNodeRightClickEvent()
        {
            foreach (TreeNodeMSListener listener in m_updateListeners)
                listener.rightClickSelectedNode();
        }
        
        /////////////////////////////////////////////////////////
        // Helper Code - painting and parent-finding specific functions
        /////////////////////////////////////////////////////////
        
        protected void paintSelectedNodes()
		{
			foreach (TreeNode node in m_selectedNodes)
			{
				node.BackColor = SystemColors.Highlight;
				node.ForeColor = SystemColors.HighlightText;
			}
		}

		protected void removePaintFromNodes()
		{
			foreach (TreeNode node in m_selectedNodes)
			{
				// Restores the control's own colours; nodes dropped from the list without this
				// keep the highlight.
				node.BackColor = BackColor;
				node.ForeColor = ForeColor;
			}
		}

        protected void recursiveRemovePaintFromNodes(TreeNode node)
        {
            // Unpaints the whole subtree, whether or not each node was selected.
            node.BackColor = BackColor;
            node.ForeColor = ForeColor;

            foreach (TreeNode treeNode in node.Nodes)
                recursiveRemovePaintFromNodes(treeNode);
        }

        // checks all parents of b to see if a is one of them
        protected bool isParent(TreeNode a, TreeNode b)
		{
			// Climbs b's ancestor chain; e.g. a = R and b = R/X/Y checks X, then R, and returns
			// true. A node is never its own parent here.
			while (b.Parent != null)
			{
				if (a == b.Parent) 
					return true;
				
				b = b.Parent;
			}
			
			return false;
		}

        public ArrayList getAllDevices()
        {
            ArrayList deviceList = new ArrayList();

            // Starts under the first root node only; on an empty tree Nodes[0] throws. The root
            // itself is never listed, and the search recurses through groups but not into devices.
            addToDeviceList(deviceList, Nodes[0]);

            return(deviceList);
        }

        private void addToDeviceList(ArrayList list, TreeNode node)
		{
			foreach (TreeNode temp in node.Nodes) 
            {
                if (temp.ImageIndex == ImageList.Images.Count)
                    addToDeviceList(list, temp);
                else
                    list.Add(temp);
            }
        }

        public ArrayList getAllGroups()
        {
            ArrayList groupList = new ArrayList();

            // The first root node is listed first even if it is not a group.
            groupList.Add(Nodes[0]);
            addToGroupList(groupList, Nodes[0]);

            return (groupList);
        }

        private void addToGroupList(ArrayList list, TreeNode node)
        {
            foreach (TreeNode temp in node.Nodes)
            {
                // Only group nodes are collected and descended into; children of devices are
                // ignored.
                if (temp.ImageIndex == ImageList.Images.Count)
                {
                    list.Add(temp);

                    if (temp.Nodes.Count > 0)
                        addToGroupList(list, temp);
                }
            }
        }

        // prevents the users from creating nodes with identical names...
        public void checkForDuplicateName(TreeNode newNode)
        {
            // Searches the descendants of every root node; on a match the new node's
            // text gets a counter suffix, e.g. "Pump" becomes "Pump(1)", and the next duplicate
            // found becomes "Pump(2)".
            foreach (TreeNode root in Nodes)
                recursiveCheckForDuplicateName(newNode, root);
        }

        private void recursiveCheckForDuplicateName(TreeNode newNode, TreeNode root)
        {
            foreach (TreeNode node in root.Nodes)
            {
                // CompareTo is case-sensitive and follows the current culture.
                if (node.Text.CompareTo(newNode.Text) == 0)
                {
                    // The return leaves only this recursion level; outer levels keep comparing the
                    // remaining nodes against the renamed text.
                    newNode.Text = newNode.Text + "(" + ++m_duplicateCounter + ")";
                    return;
                }
                else if (node.Nodes.Count > 0)
                    recursiveCheckForDuplicateName(newNode, node);
            }
        }

        /// <summary>
        /// Same filter as getNumSelectedDevices; the list keeps selection order.
        /// </summary>
        public ArrayList getAllSelectedDevices()
        {
            ArrayList retList = new ArrayList();

            foreach (TreeNode node in m_selectedNodes)
                if (node.ImageIndex != ImageList.Images.Count)
                    retList.Add(node);

            return (retList);
        }
	}
	
	public enum TreeNodeMSChange
	{
		/// <summary>
		/// Starts at 1, so eSelectionRemoved is 2 and the default value 0 is neither member.
		/// </summary>
		eSelectionAdded = 1,
		eSelectionRemoved
	};
	
	/// <summary>
	/// TreeNode "Multiselect" Event
	/// An event that is sent on update of a TreeNode selection
	/// </summary>
	public class TreeNodeMSUpdateEvent : System.EventArgs 
	{		
        private TreeNodeMSChange m_eStatus;
        private TreeNode m_Item;

        /// <summary>
		/// Create a new event that is sent when a tree node is
		/// added to or removed from the selection
		/// </summary>
		public TreeNodeMSUpdateEvent(TreeNode item,TreeNodeMSChange eStatus)
		{
			m_Item = item;			
			m_eStatus = eStatus;
		}

		/// <summary>
		/// Returns whether the node was added to or removed from the selection
		/// </summary>
		public TreeNodeMSChange Status
		{				
			get{return m_eStatus;}
		}

		/// <summary>
		/// Returns the tree node objec that got updated
		/// </summary>
		public TreeNode Item
		{				
			get{return m_Item;}
		}
	}
	
	/// <summary>
	/// Adapter class for the TreeNode "Multiselect" event
	/// </summary>
	public interface TreeNodeMSListener
	{
		/// <summary>
		/// Event that is fired everytime the TreeNode
		/// is updated
		/// </summary>
		/// <param name="e">Event that holds the updated
		/// node and its selection change
		/// </param>		
		void treeNodeMSUpdated(TreeNodeMSUpdateEvent e);

        /// <summary>
        /// Sent after a batch of update events, and also on its own after some selection changes.
        /// </summary>
        void treeSelectionDone();

        /// <summary>
        /// Raised by the Delete key with the last selected node.
        /// </summary>
        void deleteSelectedNodes(TreeNodeMSUpdateEvent e);

        /// <summary>
        /// Raised by the menu key or Shift+F10 while something is selected.
        /// </summary>
        void rightClickSelectedNode();
	};
}
