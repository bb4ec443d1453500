using System.Collections.Generic;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Defines the behaviors of media container.
    /// 
    /// The IMediaContainer interface defines the behaviors of a media container. 
    /// A media container is simply a generic structure for holding media items. 
    /// The IMediaContainer interface, like any other COM interface, provides plug-in developers with access to media containers and their properties.
    /// </summary>
    public interface IMediaContainer : IMediaBase
    {
        /// <summary>
        /// Returns media items contained by calling media container. 
        /// It is a convenient way to access all media items in such 
        /// as event and collection.
        /// </summary>
        IList<IMediaItem> Default
        {
            get;
        }

        /// <summary>
        /// Returns an array of media items that match the media query.
        /// 
        /// Query [in]
        /// An IMediaQuery object that represents a media query.
        /// 
        /// Ret [in, out, retval] 
        /// An IMediaItemArray object that contains the media items that match the media query.
        /// </summary>
        IList<IMediaItem> Query(IMediaQuery query);
    }
}
