using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Cyrofen.GoldenGate.PluginCommon
{
	/// <summary>
    /// This interface is for MO to operate a playback user control
    /// </summary>
    public interface IPreviewPlaybackControl
    {
        void Open();
        void Play();
        void Stop();

        event EventHandler NotifyPlaybackStatus;

        Visual PreviewControl
        {
            get;
        }

    }
}
