namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum MediaBaseType
    {
        /// <summary>
        /// Indicates the item is a file.
        /// </summary>
        MBT_FileItem = 1,
        /// <summary>
        /// Indicates the item is MediaEvent.
        /// </summary>
        MBT_MediaEvent,
        /// <summary>
        /// Indicates the item is a composite item that ready to save.
        /// </summary>
        MBT_MediaComposite,
        /// <summary>
        /// Indicates the item is a MediaItem.
        /// </summary>
        MBT_MediaItem = 0
    }
}
