using System.Windows;
using System.Windows.Controls;

namespace Cyrofen.GoldenGate.PluginCommon
{
	/// <summary>
    /// It is based on the MediaItem, and to create a playback user control
    /// </summary>
    public interface IPreviewControlCreator
    {
        IPreviewPlaybackControl CreatePreviewControl(IMediaBase item);
    }
}
