using System.Windows.Media.Imaging;
using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// IMediaBase interface is the base class of other types such MediaItem, Event and Collection.
    /// </summary>
    public interface IMediaBase
    {
        /// <summary>
        /// Gets or sets the URI of MediaBase instance.
        /// It is a link of original file.
        /// </summary>
        string Uri
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the type of MediaBase, returns MediaBaseType.NULL if not setup previously.
        /// </summary>
        MediaBaseType Type
        {
            get;
        }

        string Caption
        {
            get;
            set;
        }

        string CreationDate
        {
            get;
            set;
        }

        BitmapSource Thumbnail
        {
            get;
            set;
        }

        BitmapSource ThumbnailSync
        {
            get;
            set;
        }

        BitmapSource BigThumbnail
        {
            get;
            set;
        }

        BitmapSource BigThumbnailSync
        {
            get;
            set;
        }

        object ItemInstance
        {
            get;
            set;
        }

        /// <summary>
        /// The IServiceProvider which is used to produce the reading and writing stream serivce etc
        /// </summary>
        IServiceProvider MediaServiceProvider
        {
            get;
        }

        void SetPropertyValue(string key, object value);
        bool GetPropertyValue(string key, out object value);

        string CustomizedUri
        {
            get;
            set;
        }

        string CustomizedText1
        {
            get;
            set;
        }

        string CustomizedText2
        {
            get;
            set;
        }
    }
}
