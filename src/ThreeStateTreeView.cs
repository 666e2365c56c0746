/*
 * Provides a TreeView that, when UseThreeStateCheckBoxes is on, hands each user-made check change
 * on a ThreeStateTreeNode to that node's Toggle and then updateIcon.
 */
using System;
using System.Windows.Forms;

using EvnoRex.Controls;

using System.ComponentModel;

namespace EvnoRex.Controls
{
    public class ThreeStateTreeView : TreeView
    {
        private bool mUseThreeStateCheckBoxes = true;

        public ThreeStateTreeView() : base() { }

        [DefaultValue(true)]
        [Category("Three State TreeView"),
              DescriptionAttribute(
                  "Flag. If true, use three state checkboxes, otherwise, use the default behavior of the TreeView and associated TreeNodes."),
              EditorAttribute("System.Boolean", typeof(bool)),
              TypeConverterAttribute(typeof(bool))]
        public bool UseThreeStateCheckBoxes
        {
            get { return mUseThreeStateCheckBoxes; }
            set { mUseThreeStateCheckBoxes = value; }
        }

        /// <summary>
        /// base.OnAfterCheck runs first, so AfterCheck subscribers see the event before the node is
        /// toggled. With the flag off, behaviour is the plain TreeView's.
        /// </summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);

            if (UseThreeStateCheckBoxes)
            {
                switch (e.Action)
                {
                    // Check changes made from code arrive as Unknown and are left alone, as are
                    // expand and collapse actions.
                    case TreeViewAction.Unknown:
                    case TreeViewAction.Expand:
                    case TreeViewAction.Collapse:
                        break;
                    case TreeViewAction.ByKeyboard:
                    case TreeViewAction.ByMouse:
                        // Nodes of other types get no three-state handling.
                        if (e.Node is ThreeStateTreeNode)
                        {
                            ThreeStateTreeNode node = e.Node as ThreeStateTreeNode;
                            node.Toggle();
                            node.updateIcon();
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
