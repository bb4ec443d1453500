using System.Collections.Generic;
using System.Windows;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// A named step of a plugin's workflow: a view to navigate to, or an external plugin to run,
    /// with the tray actions that go with it.
    /// </summary>
    public class WorkflowUIElement
    {
        public FrameworkElement view { get; set; }

        public string TransitionName { get; set; }

        public WorkspaceTrayState workspaceState { get; set; }

        public IMediaPlugin ExternalPlugin { get; set; }

        public IList<IMediaBase> TargetMediaItems { get; set; }

        public ExternalPluginCallback AbortCallback { get; set; }

        public ExternalPluginCallback CompleteCallback { get; set; }

        public IList<IActionItem> TrayActions { get; set; }
    }
}
