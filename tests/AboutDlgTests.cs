using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvnoRex.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvnoRex.Controls.Tests
{
    public class AboutDlgTests
    {
        /// <summary>
        /// Depth-first, each control before its descendants; the parent itself is not included.
        /// </summary>
        internal static IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        private static string[] LabelTexts(AboutDlg dlg)
        {
            // Sorting by Top gives the labels in on-screen order, whatever their order in the
            // collections.
            return AllControls(dlg).OfType<Label>().OrderBy(l => l.Top).Select(l => l.Text).ToArray();
        }

        [Fact]
        public void ShowsThePassedAssemblysProductAndCopyrightAndClosesWithOk()
        {
            string version = typeof(AboutDlgTests).Assembly.GetName().Version.ToString();
            using (AboutDlg dlg = new AboutDlg(typeof(AboutDlgTests).Assembly))
            {
                Assert.Equal("About Test Product", dlg.Text);
                Assert.Equal(new[] { "Test Product Version " + version, "Test Copyright" }, LabelTexts(dlg));

                Button ok = (Button) dlg.AcceptButton;
                Assert.Equal("OK", ok.Text);
                // ShowDialog blocks until the dialog closes, so the OK click is queued for Shown,
                // when the dialog is already up.
                dlg.Shown += delegate { ok.PerformClick(); };
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            }
        }

        [Fact]
        public void FallsBackToTheLibrarysOwnProductAndCopyright()
        {
            Assembly bare = System.Reflection.Emit.AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("Bare"), System.Reflection.Emit.AssemblyBuilderAccess.Run);
            using (AboutDlg dlg = new AboutDlg(bare))
            {
                Assert.Equal("About EvnoRex.Controls", dlg.Text);
                Assert.Equal(new[] { "EvnoRex.Controls Version " + AboutDlg.getVersionNumber(), "Copyright © EvnoRex" }, LabelTexts(dlg));
            }
        }
    }
}
