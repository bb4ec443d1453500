/*
 * Handler signature for playback events that carry PlaybackEventArgs from their sender.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public delegate void PlaybackEventHandler(object sender, PlaybackEventArgs e);
}
