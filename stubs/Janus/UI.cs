// Stand-in for the Janus Windows Forms controls (Janus.Windows.UI): only the enums that src/ uses.
namespace Janus.Windows.UI
{
    public enum VisualStyle
    {
        Office2003
    }

    public enum InheritableBoolean
    {
        True,
        False
    }
}
