// Stand-in for the mshtml document of Internet Explorer's browser control. It parses nothing:
// what is written, less a leading <style> element (the head's), becomes the body, and each
// execCommand is recorded in ExecutedCommands instead of being carried out.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace mshtml
{
    public interface IHTMLEventObj
    {
    }

    public class HTMLBody
    {
        public string innerHTML { get; set; } = "";
    }

    public interface HTMLDocument
    {
        HTMLBody body { get; }
    }

    public interface IHTMLDocument2
    {
        void writeln(string text);

        void close();
    }

    public class HTMLDocumentClass : HTMLDocument, IHTMLDocument2
    {
        private static readonly Regex leadingStyle_ = new Regex(@"^\s*<style[^>]*>.*?</style>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private readonly TextBoxBase view_;
        private readonly StringBuilder written_ = new StringBuilder();
        private string designMode_ = "Inherit";

        internal HTMLDocumentClass(TextBoxBase view)
        {
            view_ = view;
            view_.ReadOnly = true;
        }

        public HTMLBody body { get; } = new HTMLBody();

        public List<string> ExecutedCommands { get; } = new List<string>();

        public string designMode
        {
            get { return designMode_; }
            set
            {
                designMode_ = value;
                view_.ReadOnly = value != "On";
            }
        }

        public void writeln(string text)
        {
            written_.Append(text).Append('\n');
        }

        public void close()
        {
            string page = written_.ToString();
            Match style = leadingStyle_.Match(page);
            body.innerHTML = page.Substring(style.Length);
            view_.Text = body.innerHTML;
        }

        /// <summary>
        /// Records the command and its value, if any, as "command value".
        /// </summary>
        public bool execCommand(string command, bool showUI, object value)
        {
            ExecutedCommands.Add(value == null ? command : command + " " + value);
            return true;
        }
    }
}
