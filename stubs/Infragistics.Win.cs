// Stand-in for the Infragistics.Win appearance type and enums: the values the designer code sets.
namespace Infragistics.Win
{
    public class Appearance
    {
    }

    public enum AutoCompleteMode
    {
        Append = System.Windows.Forms.AutoCompleteMode.Append
    }

    public enum UIElementBorderStyle
    {
        None,
        Solid
    }

    public enum DefaultableBoolean
    {
        Default,
        False
    }
}
