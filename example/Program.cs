/*
 * Builds one demo window and runs it until it is closed. The window holds an HtmlEditor, an
 * ExpandablePanel wrapping a checkable tree, and an About button. The editor's content is set only
 * when the form loads.
 */
using System;
using System.Windows.Forms;
using EvnoRex.Controls;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the ActiveX browser, the clipboard
        /// and modal dialogs.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Form form = new Form();
            form.Text = "EvnoRex.Controls example";
            form.Width = 520;
            form.Height = 720;

            HtmlEditor editor = new HtmlEditor();
            editor.Dock = DockStyle.Fill;

            ThreeStateTreeView tree = new ThreeStateTreeView();
            tree.CheckBoxes = true;
            tree.Height = 150;
            ThreeStateTreeNode fruit = new ThreeStateTreeNode("Fruit");
            fruit.Nodes.Add(new ThreeStateTreeNode("Apples"));
            fruit.Nodes.Add(new ThreeStateTreeNode("Pears"));
            ThreeStateTreeNode vegetables = new ThreeStateTreeNode("Vegetables");
            vegetables.Nodes.Add(new ThreeStateTreeNode("Carrots"));
            tree.Nodes.Add(fruit);
            tree.Nodes.Add(vegetables);
            tree.ExpandAll();

            ExpandablePanel panel = new ExpandablePanel();
            panel.Title = "Shopping list";
            panel.InnerControl = tree;
            panel.Dock = DockStyle.Top;

            Button about = new Button();
            about.Text = "About";
            about.Dock = DockStyle.Bottom;
            // ShowDialog(form) makes the main window the owner, so the dialog stays above it and
            // blocks it until closed.
            about.Click += delegate { new AboutDlg(typeof(Program).Assembly).ShowDialog(form); };

            // WinForms docks controls from the last added to the first, so the editor, added
            // first, fills whatever the top panel and bottom button leave.
            form.Controls.Add(editor);
            form.Controls.Add(panel);
            form.Controls.Add(about);
            // The tests likewise show their form before setting STYLE and HTML. Here STYLE is set
            // before HTML, in the same order the tests use.
            form.Load += delegate
            {
                editor.STYLE = "<style>h2 { color: navy }</style>";
                editor.HTML = "<h2>Notes</h2><p>Edit this text.</p>";
                editor.Editable = true;
            };
            Application.Run(form);
        }
    }
}
