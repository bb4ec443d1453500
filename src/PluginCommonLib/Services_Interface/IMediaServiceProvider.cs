using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// This IMediaServiceProvider will be used to produce any kind of Media Service (eg. 
    /// IImageService, IStreamService ...etc) mentioned in PluginCommon_ ver 1.4
    /// </summary>
    public interface IMediaServiceProvider
    {
        /// <summary>
        /// Get the service not MediaItem specific
        /// </summary>
        /// <param name="mediaServiceType">the service type</param>
        /// <returns><the result service instance which do not release object, caller will release it></returns>
        object GetService(IMediaItem item, Type mediaServiceType);
    }
}
