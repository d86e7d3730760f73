// Stand-in for the Infragistics tab control, status bar and dock manager, built on Windows Forms controls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>
    /// Derives from the Windows Forms TabControl here, so it has TabPages; the Infragistics control
    /// does not derive from TabControl.
    /// </summary>
    public class UltraTabControl : TabControl
    {
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public class UltraStatusBar : StatusBar, ISupportInitialize
    {
        public void SetStatusBarText(Control control, string text)
        {
            control.MouseEnter += (sender, e) => Text = text;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public class UltraDockManager : Component, ISupportInitialize
    {
        public DockSettings DefaultGroupSettings { get; } = new DockSettings();
        public DockSettings DefaultPaneSettings { get; } = new DockSettings();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class DockSettings
    {
        public bool ForceSerialization { get; set; }
    }

    public class WindowDockingArea : Panel
    {
    }

    public class DockableWindow : Panel
    {
    }

    public class UnpinnedTabArea : Button
    {
    }
}
