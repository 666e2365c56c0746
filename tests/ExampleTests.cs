/*
 * Runs the example's Main on the test thread. Main blocks in Application.Run, so an Idle handler
 * does the checking once the window is up. It records the types of the visible controls and closes
 * the form, which lets Run return.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvnoRex.Controls;
using Xunit;

namespace EvnoRex.Controls.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void TheExampleStartsAndShowsTheControls()
        {
            Type[] shown = null;
            EventHandler idle = null;
            idle = delegate
            {
                // Unsubscribing first makes the handler run once; a later Idle after Close would
                // find no form, and Single would throw.
                Application.Idle -= idle;
                Form form = Application.OpenForms.Cast<Form>().Single(f => f.Text == "EvnoRex.Controls example");
                shown = AboutDlgTests.AllControls(form).Where(c => c.Visible).Select(c => c.GetType()).ToArray();
                form.Close();
            };
            Application.Idle += idle;

            Example.Program.Main();

            Assert.Contains(typeof(HtmlEditor), shown);
            Assert.Contains(typeof(ExpandablePanel), shown);
            Assert.Contains(typeof(ThreeStateTreeView), shown);
            Assert.Contains(typeof(Button), shown);
        }
    }
}
