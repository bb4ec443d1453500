using System.Windows;
using System.Windows.Controls;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Gets the ITrayItem interface, which is a tray item in the Media Suite tray. 
    /// The PSP allows for dynamic registration and de-registration of tray items at runtime. 
    /// </summary>
    public interface ITrayItem
    {
        Visibility Visibility
        {
            get;
            set;
        }

        string TrayTitle
        {
            get;
            set;
        }

        UIElement CoreUI
        {
            get;
            set;
        }

        string Description
        {
            get;
            set;
        }
    }
}
