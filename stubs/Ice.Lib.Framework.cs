// Stand-in for the ERP client framework's base controls, string table and message box.
namespace Ice.Lib.Framework
{
    public class EpiBasePanel : System.Windows.Forms.UserControl
    {
    }

    public class EpiLabel : System.Windows.Forms.Label
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
        public string EpiGuid { get; set; }
    }

    public static class EpiString
    {
        public static string GetString(string key)
        {
            return key;
        }
    }

    public class Win2WebArgs
    {
    }
}

namespace Ice.Lib
{
    public static class EpiMessageBox
    {
        public static void Show(string text)
        {
            System.Windows.Forms.MessageBox.Show(text);
        }
    }
}
