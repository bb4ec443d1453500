using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// An action that a plugin puts in the workspace tray, such as its Cancel and Next buttons.
    /// </summary>
    public class ActionItem : IActionItem
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public event EventHandler ClickHandler;

        public void PerformClick()
        {
            if (ClickHandler != null)
                ClickHandler(this, EventArgs.Empty);
        }
    }
}
