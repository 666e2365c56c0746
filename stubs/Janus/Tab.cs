// Stand-in for the Janus Windows Forms controls (Janus.Windows.UI.Tab), on plain Windows Forms.
// It draws no tab strip: each page fills the tab, and the first page added stays on top.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
    public enum TabVisualStyle
    {
        Office2003
    }

    public class UITab : Panel, ISupportInitialize
    {
        public List<UITabPage> TabPages { get; } = new List<UITabPage>();

        public bool ShowTabs { get; set; }

        public TabVisualStyle VisualStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class UITabPage : Panel
    {
        public UITabPage()
        {
            Dock = DockStyle.Fill;
        }
    }
}
