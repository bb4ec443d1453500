/*
 * Fetches one video frame as an image by index, with the video's duration.
 */
using System.Windows.Media;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IVideoGetFrameService
    {
        ImageSource GetVideoFrame(long index);

        long Duration { get;}
    }
}
