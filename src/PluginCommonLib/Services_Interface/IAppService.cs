/*
 * Declares what a plugin can ask of the host: the header and workspace controllers, running
 * another plugin over target items with abort and complete callbacks, navigating to an element
 * with a tray state, and shared app properties.
 */
using System.Collections.Generic;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// The host's services that a plugin reaches through its IServiceContainer.
    /// </summary>
    public interface IAppService
    {
        IHeaderController HeaderController { get; }

        IWorkspaceController WorkspaceController { get; }

        void ExecuteExternalPlugin(IMediaPlugin plugin, ExecutePurpose purpose, IList<IMediaBase> targetItems, ExternalPluginCallback abortCallback, ExternalPluginCallback completeCallback);

        /// <summary>
        /// This overload takes a MediaPluginPurpose instead of a plugin instance.
        /// </summary>
        void ExecuteExternalPlugin(MediaPluginPurpose purpose, IList<IMediaBase> targetItems, ExternalPluginCallback abortCallback, ExternalPluginCallback completeCallback);

        void Navigate(object navigatedElement, string transitionName, WorkspaceTrayState state);

        void Navigate(object navigatedElement, WorkspaceTrayState state);

        object CurrentNavigateItem { get; }

        IDictionary<string, object> AppProperties { get; }
    }
}
