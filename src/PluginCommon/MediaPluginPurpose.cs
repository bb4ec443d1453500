namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum MediaPluginPurpose
    {
        /// <summary>
        /// Import a media
        /// </summary>
        Import = 0,

        /// <summary>
        /// General editor
        /// </summary>
        GeneralEdit,

        /// <summary>
        /// Image editor
        /// </summary>
        ImageEdit,

        /// <summary>
        /// Image advanced editor
        /// </summary>
        ImageEditAdvanced,

        /// <summary>
        /// Video editor
        /// </summary>
        VideoEdit,

        /// <summary>
        /// Project editor
        /// </summary>
        ProjectEdit,
        
        /// <summary>
        /// Media creator
        /// </summary>
        Create,

        /// <summary>
        /// Printing plugin
        /// </summary>
        Print,

        /// <summary>
        /// Share plugin
        /// </summary>
        Share,

        /// <summary>
        /// OEM version
        /// </summary>
        OEM
    }
}
