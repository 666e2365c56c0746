// Stand-in for Internet Explorer's ActiveX browser control. It renders nothing and fetches
// nothing: a navigation that goes ahead loads a new, empty document at once, and the control
// shows the document's body as text, which the user may edit while the document is in design mode.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using mshtml;

namespace AxSHDocVw
{
    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object uRL;
        public bool cancel;

        public DWebBrowserEvents2_BeforeNavigate2Event(object uRL)
        {
            this.uRL = uRL;
        }
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
    }

    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);

    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    public class AxWebBrowser : TextBox, ISupportInitialize
    {
        public AxWebBrowser()
        {
            Multiline = true;
            ReadOnly = true;
        }

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;

        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        public AxHost.State OcxState { get; set; }

        public object Document { get; private set; }

        public void Navigate(string url)
        {
            DWebBrowserEvents2_BeforeNavigate2Event e = new DWebBrowserEvents2_BeforeNavigate2Event(url);
            if (BeforeNavigate2 != null)
            {
                BeforeNavigate2(this, e);
            }
            if (e.cancel)
            {
                return;
            }

            Document = new HTMLDocumentClass(this);
            Text = "";
            if (DocumentComplete != null)
            {
                DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent());
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Document != null)
            {
                ((HTMLDocumentClass) Document).body.innerHTML = Text;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
