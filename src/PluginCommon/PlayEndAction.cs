namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum PlayEndAction:int
    {
        /// <summary>
        /// Play the video next time should start from the beginning
        /// </summary>
        Stop = 1,

        /// <summary>
        /// Play the video next time should start from the end point
        /// </summary>
        Pause = 0
    }
}
