/*
 * Drives ThreeStateTreeView through simulated user checks on a three-level tree. After each check
 * it asserts every affected node's State, Checked and image indexes together, so both Toggle and
 * the icon update are covered. It ends by turning three-state behaviour off.
 */
using System.Reflection;
using System.Windows.Forms;
using EvnoRex.Controls;
using Xunit;

namespace EvnoRex.Controls.Tests
{
    public class ThreeStateTreeViewTests
    {
        // A user's click on a check box: Checked changes, then AfterCheck comes with ByMouse.
        private static void UserCheck(TreeView tree, TreeNode node, bool isChecked)
        {
            // Checked must change before AfterCheck, since Toggle reads the node's Checked to get
            // its new state.
            node.Checked = isChecked;
            typeof(TreeView).GetMethod("OnAfterCheck", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
        }

        private static void AssertNode(ThreeStateTreeNode node, CheckState state)
        {
            Assert.Equal(state, node.State);
            Assert.Equal(state == CheckState.Checked, node.Checked);
            // Both image indexes must equal the CheckState value, so a state change without an
            // icon refresh fails here.
            Assert.Equal((int) state, node.ImageIndex);
            Assert.Equal((int) state, node.SelectedImageIndex);
        }

        [Fact]
        public void AUserCheckReachesDescendantsAndAncestors()
        {
            using (Form form = new Form())
            {
                ThreeStateTreeView tree = new ThreeStateTreeView();
                tree.CheckBoxes = true;
                tree.ImageList = new ImageList();
                ThreeStateTreeNode root = new ThreeStateTreeNode("root");
                ThreeStateTreeNode first = new ThreeStateTreeNode("first");
                ThreeStateTreeNode firstChild = new ThreeStateTreeNode("first child");
                ThreeStateTreeNode firstOtherChild = new ThreeStateTreeNode("first other child");
                ThreeStateTreeNode second = new ThreeStateTreeNode("second");
                ThreeStateTreeNode secondChild = new ThreeStateTreeNode("second child");
                first.Nodes.AddRange(new TreeNode[] { firstChild, firstOtherChild });
                second.Nodes.Add(secondChild);
                root.Nodes.AddRange(new TreeNode[] { first, second });
                tree.Nodes.Add(root);
                form.Controls.Add(tree);
                form.Show();

                // first's two children become checked; root then has one Checked and one Unchecked
                // child, so it is Indeterminate.
                UserCheck(tree, first, true);
                AssertNode(firstChild, CheckState.Checked);
                AssertNode(first, CheckState.Checked);
                AssertNode(root, CheckState.Indeterminate);

                // Now both of root's children are Checked, so root is Checked.
                UserCheck(tree, second, true);
                AssertNode(secondChild, CheckState.Checked);
                AssertNode(root, CheckState.Checked);

                // Unchecking first clears its children; root counts one Checked child of two and
                // returns to Indeterminate.
                UserCheck(tree, first, false);
                AssertNode(firstChild, CheckState.Unchecked);
                AssertNode(first, CheckState.Unchecked);
                AssertNode(root, CheckState.Indeterminate);

                // An indeterminate child alone leaves its parent indeterminate too.
                UserCheck(tree, second, false);
                // With both children unchecked and none Indeterminate, the count is 0 with nothing
                // mixed, so root is Unchecked.
                AssertNode(root, CheckState.Unchecked);
                UserCheck(tree, firstChild, true);
                // One of first's two children is checked, so first is Indeterminate.
                AssertNode(first, CheckState.Indeterminate);
                AssertNode(root, CheckState.Indeterminate);

                // With three-state behaviour off, a user check is not propagated: first's other
                // child stays unchecked and root keeps its earlier Indeterminate.
                tree.UseThreeStateCheckBoxes = false;
                UserCheck(tree, first, true);
                Assert.False(firstOtherChild.Checked);
                AssertNode(root, CheckState.Indeterminate);
            }
        }
    }
}
