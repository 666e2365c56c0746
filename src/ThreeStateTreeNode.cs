/*
 * Keeps each node's three-way state in a private field beside TreeNode.Checked. Toggle pushes the
 * node's new Checked value down to its three-state descendants, then recomputes each ancestor from
 * its children. updateIcon copies those states into image indexes, so it must run after Toggle.
 * Plain TreeNodes among them are walked through but keep their own Checked, and an ancestor counts
 * them by it.
 */
using System.Windows.Forms;

namespace EvnoRex.Controls
{
    /// <summary>
    /// A TreeNode with a three-way State. A user's check reaches its descendants and ancestors,
    /// and a parent whose children are mixed is Indeterminate.
    /// </summary>
    public class ThreeStateTreeNode : TreeNode
    {
        /// <summary>
        /// The state that State and the icons report. Checked is kept true only when this is
        /// Checked, so Indeterminate shows as unchecked.
        /// </summary>
        private CheckState mState = CheckState.Unchecked;

        public ThreeStateTreeNode() : base() { }

        public ThreeStateTreeNode(string text) : base(text) { }

        public CheckState State
        {
            get { return mState; }
        }

        /// <summary>
        /// Runs after the user has changed Checked. Setting Checked here raises AfterCheck with
        /// TreeViewAction.Unknown, which the view ignores.
        /// </summary>
        public new void Toggle()
        {
            mState = Checked ? CheckState.Checked : CheckState.Unchecked;
            SetDescendants(Nodes, Checked, mState);

            // Ancestors are recomputed innermost first, so each parent reads its child's fresh
            // state. Example: if one of two unchecked leaves is checked, its parent becomes
            // Indeterminate, and the grandparent, seeing an Indeterminate child, becomes
            // Indeterminate too.
            for (TreeNode ancestor = Parent; ancestor != null; ancestor = ancestor.Parent)
            {
                ThreeStateTreeNode node = ancestor as ThreeStateTreeNode;
                if (node != null)
                {
                    node.mState = StateOfChildren(node.Nodes);
                    node.Checked = (node.mState == CheckState.Checked);
                }
            }
        }

        /// <summary>
        /// The tree's ImageList holds the icons in the order of CheckState: 0 unchecked,
        /// 1 checked, 2 indeterminate.
        /// </summary>
        public void updateIcon()
        {
            SetIcons(this);
            // Only the subtree and the ancestors changed in Toggle, so only they need new icons.
            for (TreeNode ancestor = Parent; ancestor != null; ancestor = ancestor.Parent)
            {
                SetIcon(ancestor);
            }
        }

        private static void SetDescendants(TreeNodeCollection nodes, bool isChecked, CheckState state)
        {
            foreach (TreeNode child in nodes)
            {
                ThreeStateTreeNode node = child as ThreeStateTreeNode;
                if (node != null)
                {
                    node.Checked = isChecked;
                    node.mState = state;
                }
                // Recursion goes on through plain TreeNodes, so three-state nodes below them are
                // still set.
                SetDescendants(child.Nodes, isChecked, state);
            }
        }

        private static CheckState StateOfChildren(TreeNodeCollection nodes)
        {
            int checkedCount = 0;
            bool mixed = false;
            foreach (TreeNode child in nodes)
            {
                ThreeStateTreeNode node = child as ThreeStateTreeNode;
                CheckState state = (node != null) ? node.mState : (child.Checked ? CheckState.Checked : CheckState.Unchecked);
                if (state == CheckState.Checked)
                {
                    checkedCount++;
                }
                else if (state == CheckState.Indeterminate)
                {
                    mixed = true;
                }
            }

            // StateOfChildren is only called for ancestors, and each has at least one child, so
            // the empty collection, which would count as Checked, never arrives here.
            if (checkedCount == nodes.Count)
            {
                return CheckState.Checked;
            }
            // Examples: children Unchecked and Indeterminate give a count of 0 with mixed set, so
            // Indeterminate; children Checked and Unchecked give a count of 1 of 2, so
            // Indeterminate too.
            if (checkedCount == 0 && !mixed)
            {
                return CheckState.Unchecked;
            }
            return CheckState.Indeterminate;
        }

        private static void SetIcons(TreeNode node)
        {
            SetIcon(node);
            foreach (TreeNode child in node.Nodes)
            {
                SetIcons(child);
            }
        }

        private static void SetIcon(TreeNode node)
        {
            ThreeStateTreeNode threeStateNode = node as ThreeStateTreeNode;
            if (threeStateNode != null)
            {
                threeStateNode.ImageIndex = (int) threeStateNode.mState;
                threeStateNode.SelectedImageIndex = (int) threeStateNode.mState;
            }
        }
    }
}
