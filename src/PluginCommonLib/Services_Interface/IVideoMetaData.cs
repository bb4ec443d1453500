/*
 * Read-only pairing of a video's audio stream and video stream information.
 */
namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IVideoMetaData
    {
        IAudioInfo AudioInfo { get;}
        IVideoInfo VideoInfo { get;}
    }
}
