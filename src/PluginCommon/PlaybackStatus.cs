namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum PlaybackStatus
    {
        /// <summary>
        /// Indicate the video is playing
        /// </summary>
        Play,

        /// <summary>
        /// Indicate the video is pausing
        /// </summary>
        Stop
    }
}
