namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Specifies the media state.
    /// </summary>
    public enum MediaState
    {
        /// <summary>
        /// Indicates that the media is normal and added into media pool.
        /// </summary>
        EMS_Normal =0,

        /// <summary>
        /// Indicates that the media is removed temporarily.
        /// </summary>
        EMS_Hidden = 1,

        /// <summary>
        /// Indicates that the media is permanently removed.
        /// </summary>
        EMS_Removed = 2,

        /// <summary>
        /// Indicates that the media is replaced by other media.
        /// </summary>
        EMS_Replaced = 3,
        
    }
}
