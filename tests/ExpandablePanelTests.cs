/*
 * Checks that ExpandablePanel collapses from its button and expands again from a click on its
 * title. It also checks that the panel follows its inner control's height and highlights its title
 * strip on hover. Events are raised through reflection to stand for user input.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvnoRex.Controls;
using Xunit;

namespace EvnoRex.Controls.Tests
{
    public class ExpandablePanelTests
    {
        // A user's click or pointer on a label reaches its protected On... methods.
        internal static void Raise(Control control, string method)
        {
            // Finds Control's protected handler taking one EventArgs by name and invokes it, so
            // the label's own handlers run as they would for real input.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void CollapsesExpandsFollowsItsContentAndHighlights()
        {
            using (Form form = new Form())
            {
                ExpandablePanel panel = new ExpandablePanel();
                panel.Title = "Options";
                Panel inner = new Panel();
                inner.Height = 200;
                panel.InnerControl = inner;
                form.Controls.Add(panel);
                form.Show();

                Label title = AboutDlgTests.AllControls(panel).OfType<Label>().Single();
                Button button = AboutDlgTests.AllControls(panel).OfType<Button>().Single();
                // 232 is the inner control's 200 plus 32 for the title strip; 32 alone is the
                // collapsed height checked below.
                Assert.Equal(232, panel.Height);
                Assert.Equal("Options", title.Text);

                int collapsed = 0;
                int expanded = 0;
                panel.ControlCollapsed += (s, e) => collapsed++;
                panel.ControlExpanded += (s, e) => expanded++;

                button.PerformClick();
                Assert.Equal(32, panel.Height);
                Assert.Equal(1, collapsed);
                Assert.Equal(0, expanded);

                Raise(title, "OnClick");
                Assert.Equal(232, panel.Height);
                Assert.Equal(1, collapsed);
                Assert.Equal(1, expanded);

                // Resizing the expanded content resizes the panel: 150 plus 32 gives 182.
                inner.Height = 150;
                Assert.Equal(182, panel.Height);

                Raise(title, "OnMouseEnter");
                // The highlight goes on the label's parent, not the label, and hovering off
                // restores ActiveCaption.
                Assert.Equal(SystemColors.Highlight, title.Parent.BackColor);
                Raise(title, "OnMouseLeave");
                Assert.Equal(SystemColors.ActiveCaption, title.Parent.BackColor);
            }
        }
    }
}
