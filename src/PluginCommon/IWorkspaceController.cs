/*
 * Declares what a workspace host exposes to plugins: title, enable and tray state, media filtering
 * and unfolding options, observable lists of trays and actions, active-tray selection, and events
 * for tray edits, clearing, selection changes and finished state animations.
 */
using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IWorkspaceController
    {
        String MainTitle { get; set; }
        int RequiredMediaItemsCount { get; set; }
        event EventHandler DelteItemInTray;
        event EventHandler ClearMediaTray;
        event EventHandler WorkspaceStateAnimationCompleted;

        event EventHandler WorkspaceEditingMediaItems;
        void Reset();


        bool IsEnabled { get; set; }
        WorkspaceTrayState State { get; set; }

        /// <summary>
        /// InPlugin has only a getter, so callers can read it but never set it here.
        /// </summary>
        bool InPlugin { get; }
        MediaFilterMode FilterMode { get; set; }
        bool IsUnfoldMediaItems { get; set; }
        bool EnableOneUpView { get; set; }
        bool IsUnfoldAscendingly { get; set; }

        IObservableList<IActionItem> TrayHeaderActions { get; }
        IObservableList<IActionItem> TrayActions { get; }
        IObservableList<ITrayItem> Trays { get; }
        /// <summary>
        /// Selects the active tray by its position in Trays; the overload below takes the tray item
        /// itself.
        /// </summary>
        void SetActiveTray(int index);
        void SetActiveTray(ITrayItem trayItem);
        event EventHandler TraySelectionChanged;
        IMediaTrayCollection MediaTrayItemCollection { get; }

        void ScrollToEnd();
    }
}
