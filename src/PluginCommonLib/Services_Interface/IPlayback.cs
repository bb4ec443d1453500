using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public enum PlayEndAction
    {
        ToZeroSelection,
        ToSelection,
        ToMemory
    }

    /// <summary>
    /// delegate of playback status
    /// </summary>
    public delegate void PlaybackEventHandler(PlaybackMode oldMode, PlaybackMode newMode);

    public enum PlaybackMode
    {
        Normal,
        Shuttling,
        PlayBeginning,
        Playing,              //this status will also preview the frame status
        PlayingPreviewFrame,  // this is real playing status
        PlayEnded,
        Paused,
        Scrubbing
    }

    /// <summary>
    /// Gets an interface that defines the behaviors of a video playback with
    /// video playback capabilities, which contains a basic playback action,
    /// timeline navigation, vary-speed playback and status notification.
    /// </summary>
    public interface IPlayback
    {
        bool Open( string strVideoFilePath );

        bool Open( object obj );

        bool Close( );

        /// <summary>
        /// Starts initiate play execution.
        /// </summary>
        /// <param name="nFrom">Starting frame index of the playback.</param>
        /// <param name="nTo">Ending frame index of the playback, the value is equal or less than (totoal frames - 1).</param>
        bool PlayBegin( uint nFrom, long nTo );

        /// <summary>
        /// Implies an advanced PlayBegin.
        /// </summary>
        bool PlayBeginEx(uint nFrom, long nTo, PlaybackConfig playbackConfig);

        /// <summary>
        /// Starts playing.
        /// </summary>
        /// <remarks>
        /// This interface must execute after the PlayBegin Interface.
        /// </remarks>
        bool Play( );

        /// <summary>
        /// Finishes the playback and sets the playback position to previous one.
        /// </summary>
        /// <param name="action">Defines the playback postion, which may be: ToZeroSelection, ToSelection, ToMemory.</param>
        bool PlayEnd( PlayEndAction action );

        bool NextFrame( );

        bool PreviousFrame( );

        bool Home( );

        bool End( );

        bool ScrubBegin( );

        // Parameter nScrubFrame: the current set postion
        bool Scrub( uint nScrubFrame );

        bool ScrubEnd( );

        bool Shuttle( Speed_Ration speed );

        bool StopShuttle( );

        /// <summary>
        /// Status of the playing.
        /// </summary>
        bool IsPlaying { get;}

        bool IsScrubing { get;}

        uint Position { get; set;} // the current position of the frames

        bool Repeat { get;set;} // used to determine repeating playback status, false default

        Speed_Ration ShuttleSpeed { get;} // be used to get the shuttle speed

        event PlaybackEventHandler PlaybackStatusChangeNotify; // used to getting notification on playback status

        /// <summary>
        /// Because Play is executed in a new thread sometimes, while Position means position that
        /// has been painted by the player, and is behind the thread which is doing the play job.
        /// Hence at the beginning, it will cause mis-calculation in playback, for example, play
        /// 100 will only play 99 frames. By calling this function, we will make the thread that
        /// is doing the playing job finishes before going on.
        /// </summary>
        void WaitForPlayEndFinish();

        bool IsOpen { get; }

        ulong Duration { get; }

        /// <summary>
        /// get whole video duration
        /// </summary>
        TimeSpan GetDurationTS ();
    }
}
