/*
 * Shows a dialog that lets the user pick a group from the device tree, then moves either the
 * clicked node or the whole selection under that group. The constructor reads the groups once and
 * lists their full paths in the same order, so a combo index maps straight back to the group list.
 * Both buttons hide the dialog instead of closing it, so the caller can still query nodesMoved
 * afterwards.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelsaRio
{
    public class MoveToGroup : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelBack;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMove;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbGroups;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
		/// <summary>
		/// Groups in the same order as the combo items; btnDone_Click relies on that shared order
		/// to turn a selected index into a node.
		/// </summary>
		private ArrayList m_groups;
        private TreeViewMS.TreeViewMS m_deviceTree;
        private System.Windows.Forms.TreeNode m_sourceNode;
        private bool m_nodesMoved;
        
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.panelBack = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnMove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.lblGroup = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.cmbGroups = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			((System.ComponentModel.ISupportInitialize)(this.panelBack)).BeginInit();
			this.panelBack.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelBack.Controls.Add(this.btnCancel);
			this.panelBack.Controls.Add(this.btnMove);
			this.panelBack.Controls.Add(this.lblGroup);
			this.panelBack.Controls.Add(this.cmbGroups);
			this.panelBack.Location = new System.Drawing.Point(0, 0);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(350, 116);
			this.panelBack.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(178, 79);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Values.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnMove
			// 
			this.btnMove.Location = new System.Drawing.Point(82, 79);
			this.btnMove.Name = "btnMove";
			this.btnMove.Size = new System.Drawing.Size(90, 25);
			this.btnMove.TabIndex = 1;
			this.btnMove.Values.Text = "Move";
			this.btnMove.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// lblGroup
			// 
			this.lblGroup.Location = new System.Drawing.Point(12, 12);
			this.lblGroup.Name = "lblGroup";
			this.lblGroup.Size = new System.Drawing.Size(97, 19);
			this.lblGroup.TabIndex = 1;
			this.lblGroup.Values.Text = "Choose a group...";
			// 
			// cmbGroups
			// 
			this.cmbGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroups.DropDownWidth = 325;
			this.cmbGroups.Location = new System.Drawing.Point(12, 37);
			this.cmbGroups.Name = "cmbGroups";
			this.cmbGroups.Size = new System.Drawing.Size(325, 22);
			this.cmbGroups.TabIndex = 0;
			// 
			// MoveToGroup
			// 
			this.AcceptButton = this.btnMove;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(349, 116);
			this.Controls.Add(this.panelBack);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MoveToGroup";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Move To Group";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.panelBack)).EndInit();
			this.panelBack.ResumeLayout(false);
			this.panelBack.PerformLayout();
			this.ResumeLayout(false);

        }

        /// <summary>
        /// The group list is read once here, so groups added to the tree while the dialog is open
        /// do not appear.
        /// </summary>
        public MoveToGroup(TreeViewMS.TreeViewMS deviceTree, System.Windows.Forms.TreeNode sourceNode)
        {
            InitializeComponent();

            m_deviceTree = deviceTree;
            m_groups = deviceTree.getAllGroups();
            m_sourceNode = sourceNode;
            populateGroupComboBox();
        }
        
        private void populateGroupComboBox()
        {
            foreach( System.Windows.Forms.TreeNode grp in m_groups )
                cmbGroups.Items.Add(grp.FullPath);
                
            // With no groups nothing is selected, SelectedIndex stays -1, and Move then returns
            // without changing the tree.
            if( cmbGroups.Items.Count > 0 )
                cmbGroups.SelectedIndex = 0;
        }
        
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            if( cmbGroups.SelectedIndex < 0 )
                return;

            // The combo index is used directly as the group list index, which is valid because
            // both were filled from the same list in the same order.
            System.Windows.Forms.TreeNode grp = (System.Windows.Forms.TreeNode) m_groups[cmbGroups.SelectedIndex];

            // If the clicked node is part of the multi-selection, every selected node moves;
            // otherwise only the clicked node moves and the selection is ignored.
            if( m_deviceTree.SelectedNodes.Contains(m_sourceNode) )
            {
                // We don't need to move children of any of the selected nodes.
                ArrayList selectedCopy = new ArrayList(m_deviceTree.SelectedNodes);
                // Walks backward so RemoveAt keeps earlier indices valid, and drops any node whose
                // direct parent is also selected, since it travels with that parent. For example,
                // selecting group G and its child D moves only G, with D still inside it.
                for( int i=selectedCopy.Count-1; i >= 0; i-- )
                {
                    System.Windows.Forms.TreeNode child = (System.Windows.Forms.TreeNode) selectedCopy[i];
                    if( child.Parent != null )
                    {
                        if( m_deviceTree.SelectedNodes.Contains(child.Parent) )
                        {
                            selectedCopy.RemoveAt(i);
                        }
                    }
                }
            
                // A group is never moved into its own subtree.
                foreach( System.Windows.Forms.TreeNode node in selectedCopy )
                    for( System.Windows.Forms.TreeNode p = grp; p != null; p = p.Parent )
                        if( p == node )
                            return;

                foreach( System.Windows.Forms.TreeNode node in selectedCopy )
                {
                    // The node is detached first because a TreeNode can belong to only one node
                    // collection at a time.
                    node.Remove();
                    grp.Nodes.Add(node);                
                }
            }
            else
            {                
                for( System.Windows.Forms.TreeNode p = grp; p != null; p = p.Parent )
                    if( p == m_sourceNode )
                        return;
                m_sourceNode.Remove();
                grp.Nodes.Add(m_sourceNode);
            }
            
            grp.Expand();
            // nodesMoved reads this flag later; Cancel leaves it false.
            m_nodesMoved = true;
            this.Hide();
        }
        
        public bool nodesMoved()
        {
            return m_nodesMoved;
        }
        
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }
    }
}
