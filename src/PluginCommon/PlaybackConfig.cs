namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Specifies how to use playback
    /// </summary>
    public enum PlaybackConfig
    {
        /// <summary>
        /// Normal playback, or preview, mode
        /// </summary>
        Mode_Normal = 0,

        /// <summary>
        /// Special mode, usualy used by rapidly jumping between diferent positions
        /// </summary>
        Mode_Smart_FF = 4
    }
}
