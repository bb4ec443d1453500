namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum WorkspaceTrayState
    {
        /// <summary>
        /// The state will not change
        /// </summary>
        UnChanged,

        /// <summary>
        /// The State of Tray is Hidden
        /// </summary>
        Hidden,

        /// <summary>
        /// The State of Tray is Collapsed
        /// </summary>
        Collapsed,

        /// <summary>
        /// The state of Tray is Opened
        /// </summary>
        Open,

        /// <summary>
        /// The state of Workspace is FullScreen
        /// </summary>
        FullScreen,

        /// <summary>
        /// The state of Tray is FullScreenOpen
        /// </summary>
        FullScreenWithTray

    }
}
