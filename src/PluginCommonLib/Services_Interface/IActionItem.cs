using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// An action that the host shows in the workspace tray, such as a button.
    /// </summary>
    public interface IActionItem
    {
        string Title { get; set; }

        string Description { get; set; }

        event EventHandler ClickHandler;

        /// <summary>
        /// Called by the host that shows the item when it is clicked; raises ClickHandler.
        /// </summary>
        void PerformClick();
    }
}
