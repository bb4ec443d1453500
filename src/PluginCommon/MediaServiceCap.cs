namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Media service capacity
    /// </summary>
    public enum MediaServiceCap
    {
        /// <summary>
        /// None of all kind.
        /// </summary>
        Empty = 0,
        /// <summary>
        /// Provides service for editing photo.
        /// </summary>
        PhotoService = 0x01,

        /// <summary>
        /// Provides service for editing video.
        /// </summary>
        VideoService = 0x02,

        /// <summary>
        /// Provides service for editing audio.
        /// </summary>
        AudioService = 0x04,

        /// <summary>
        /// Provides service for printing.
        /// </summary>
        PrintableService =0x08,

        /// <summary>
        /// Provides service for exporting.
        /// </summary>
        FileExportService = 0x10
    }
}
