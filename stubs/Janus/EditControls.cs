// Stand-in for the Janus Windows Forms controls (Janus.Windows.EditControls): a plain button.
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{
    public class UIButton : Button
    {
        public VisualStyle VisualStyle { get; set; }
    }
}
