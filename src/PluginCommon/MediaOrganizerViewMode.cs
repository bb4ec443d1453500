namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Media Organizer DataSource View Mode
    /// </summary>
    public enum MediaOrganizerViewMode
    {
        /// <summary>
        /// Unknown
        /// </summary>
        UnknownView = -1,

        /// <summary>
        /// EmptyView
        /// </summary>
        EmptyView = 0,

        /// <summary>
        /// LibraryView
        /// </summary>
        LibraryView = 1,

        /// <summary>
        /// ExplorerView
        /// </summary>
        ExplorerView = 2,
    }
}
