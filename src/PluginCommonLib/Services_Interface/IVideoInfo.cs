/*
 * Writable video stream properties: bit rate, aspect ratio split into X and Y parts, TV system,
 * video type, frame rate and format.
 */
using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IVideoInfo
    {
        UInt32 BitRate { get; set;}
        UInt32 PictAspectRatioX { get; set;}
        UInt32 PictAspectRatioY { get; set;}
        ETVSystem ETVSystem { get; set;}
        EVideoType EVideoType { get; set;}
        Single VideoFrameRate { get; set;}
        String VideoFormat { get; set;}
    }

}
