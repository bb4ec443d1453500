namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Specifies media types.
    /// </summary>
    public enum MediaType
    {
        /// <summary>
        /// Indicates static image.
        /// </summary>
        EMT_Image=0, 
        /// <summary>
        /// Indicates video.
        /// </summary>
        EMT_Video,
        /// <summary>
        /// Indicates audio.
        /// </summary>
        EMT_Audio,
        /// <summary>
        /// Indicates project. This value is currently not existed.
        /// </summary>
        EMT_Project,
        /// <summary>
        /// Indicates virtual media.
        /// </summary>
        EMT_Virtual,
        /// <summary>
        /// Indicates undefined media type.
        /// </summary>
        EMT_Unknown = -1 
    }
}
