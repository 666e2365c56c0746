/*
 * Drives HtmlEditor through its browser child and the browser's document object. The tests cover
 * rebuilding the page when STYLE or HTML is set, reading back the user's edits, toggling design
 * mode, sending toolbar commands to the document, and cancelling navigation away from the page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxSHDocVw;
using EvnoRex.Controls;
using Janus.Windows.UI.CommandBars;
using mshtml;
using Xunit;

namespace EvnoRex.Controls.Tests
{
    public class HtmlEditorTests
    {
        private static AxWebBrowser Browser(HtmlEditor editor)
        {
            // The editor has exactly one browser control; Single throws if that changes.
            return editor.Controls.OfType<AxWebBrowser>().Single();
        }

        private static HtmlEditor NewEditor(Form form)
        {
            HtmlEditor editor = new HtmlEditor();
            form.Controls.Add(editor);
            // The form is shown before STYLE and HTML are set, and STYLE is set first.
            form.Show();
            editor.STYLE = "<style>p { color: red }</style>";
            editor.HTML = "<p>Hello</p>";
            return editor;
        }

        [Fact]
        public void SettingStyleAndHtmlRebuildsThePageAndHtmlReadsTheUsersEdits()
        {
            using (Form form = new Form())
            {
                HtmlEditor editor = NewEditor(form);
                // The document's writeln appends a newline, so the body reads back with a trailing
                // one; the leading style element is kept out of the body.
                Assert.Equal("<p>Hello</p>\n", editor.HTML);

                object page = Browser(editor).Document;
                editor.STYLE = "<style>p { color: blue }</style>";
                // Setting STYLE loads a new document object, and the existing HTML is written into
                // it again.
                Assert.NotSame(page, Browser(editor).Document);
                Assert.Equal("<p>Hello</p>\n", editor.HTML);

                // Changing the browser's text writes straight into the body's innerHTML, with no
                // newline added, and HTML reads that.
                Browser(editor).Text = "<p>Edited</p>";
                Assert.Equal("<p>Edited</p>", editor.HTML);
            }
        }

        [Fact]
        public void EditableTurnsDesignModeOnAndOff()
        {
            using (Form form = new Form())
            {
                HtmlEditor editor = NewEditor(form);
                HTMLDocumentClass doc = (HTMLDocumentClass) Browser(editor).Document;

                editor.Editable = true;
                Assert.Equal("On", doc.designMode);
                editor.Editable = false;
                Assert.Equal("Off", doc.designMode);
            }
        }

        [Fact]
        public void EachToolbarButtonSendsItsCommandToTheDocument()
        {
            using (Form form = new Form())
            {
                HtmlEditor editor = NewEditor(form);
                HTMLDocumentClass doc = (HTMLDocumentClass) Browser(editor).Document;
                UICommandManager manager = editor.getCommandManager();
                List<string> hostSaw = new List<string>();
                manager.CommandClick += (s, e) => hostSaw.Add(e.Command.Key);

                // Separators are not ToolStripButtons, so only real commands are clicked, in
                // toolbar order.
                UICommandBar toolbar = manager.TopRebar.Controls.OfType<UICommandBar>().Single();
                foreach (ToolStripButton button in toolbar.Items.OfType<ToolStripButton>())
                {
                    button.PerformClick();
                }

                // Thirteen clicks give fourteen document commands, so one button sends two. Values
                // appear after the command name, separated by a space.
                Assert.Equal(new[] {
                    "RemoveFormat", "FormatBlock <P>", "FormatBlock <H2>", "FormatBlock <H3>", "FormatBlock <H4>",
                    "Bold", "Italic", "Underline", "InsertOrderedList",
                    "Cut", "Copy", "Paste", "Undo", "Redo" }, doc.ExecutedCommands);
                // The host's CommandClick gets the key of the bar's own item for each click.
                Assert.Equal(new[] {
                    "cmdNormal", "cmdHeader1", "cmdHeader2", "cmdHeader3", "cmdBold", "cmdItalic",
                    "cmdUnderline", "cmdList", "cmdCut", "cmdCopy", "cmdPaste", "cmdUndo", "cmdRedo" }, hostSaw);
            }
        }

        [Fact]
        public void NavigationAwayFromAboutBlankIsCancelled()
        {
            using (Form form = new Form())
            {
                HtmlEditor editor = NewEditor(form);
                object page = Browser(editor).Document;

                // Navigate raises BeforeNavigate2 first; the editor cancels it, so no new document
                // replaces the old one.
                Browser(editor).Navigate("http://example.com/");
                Assert.Same(page, Browser(editor).Document);
                Assert.Equal("<p>Hello</p>\n", editor.HTML);
            }
        }
    }
}
