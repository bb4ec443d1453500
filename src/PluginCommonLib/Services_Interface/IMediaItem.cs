using System;
using System.Linq;
using System.Windows.Media.Imaging;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// IMediaItem interface defines the behaviors of a media item.
    /// MediaItem instances will be returned by accessing Event or collection
    /// 
    /// CAUTION: Plugin developers are NOT ALLOWED to instantiate IMediaItem 
    /// interface by themselves, all media items instances are saved and loaded
    /// by Event or Collection.
    /// </summary>
    public interface IMediaItem : IMediaBase
    {
        /// <summary>
        /// Gets the ID of the mediaItem.
        /// </summary>
        long MediaId
        {
            get;
        }

        /// <summary>
        /// Gets the event id by which the media item is associated.
        /// </summary>
        long EventId
        {
            get;
        }

        /// <summary>
        /// Gets or sets favorite rating
        /// </summary>
        int FavoriteRating
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets file size in bytes.
        /// </summary>
        long FileSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets media type.
        /// </summary>
        MediaType MediaType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the guid of plugin that created this item.
        /// </summary>
        Guid OwnerPluginGuid
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets media state.
        /// </summary>
        MediaState State
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets rotation state.
        /// </summary>
        RotateState RotateState
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the file name.
        /// </summary>
        string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the file type.
        /// </summary>
        FileType FileType
        {
            get;
        }

        /// <summary>
        /// Gets the codeinfo of file.
        /// </summary>
        CodecInfo CodecInfo
        {
            get;
        }

        bool IsValidCodec
        {
            get;
        }

        FileCodecStatus CodecStatus
        {
            get;
        }

        /// <summary>
        /// Gets or sets default thumbnail frame index, VBE must set this corectly.
        /// </summary>
        long DefaultThumbnailFrameIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a string that represents the item information identified by the attribute name.
        /// </summary>
        string GetItemInfo(string attrName);

        /// <summary>
        /// Sets some representation of an attribute of an item.
        /// </summary>
        void SetItemInfo(string attrName, string value);

        /// <summary>
        /// Gets the event that contains this media item. This is a convenience method for code that prefers to start 
        /// with a media item and navigate to the event.
        /// </summary>
        IMediaEvent OwnerEvent
        {
            get;
        }

        /// <summary>
        /// Gets the thumbnails count.
        /// </summary>
        int ThumbnailCount
        {
            get;
            set;
        }

        BitmapSource GetThumbnail(int index, bool IsBigThumbnail);

        bool SetThumbnail(int index, bool IsBigThumbnail, BitmapSource source);

        /// <summary>
        /// Copies the items to the event passed.
        /// </summary>
        IMediaItem Copy(IMediaEvent DestEvent);

        /// <summary>
        /// Moves the item to the event passed.
        /// </summary>
        void Move(IMediaEvent DestEvent);

        /// <summary>
        /// Removes the media item
        /// </summary>
        void Remove();

        /// <summary>
        /// Reload a media item from the database.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Reload the metadata, refresh all the properties based on new codec.
        /// </summary>
        void ReparseMetadata();

        ITagList TagList
        {
            get;
        }

        /// <summary>
        /// Adds a tag.
        /// </summary>
        void AddTag( ITag tag );
        
        /// <summary>
        /// Inserts a tag at a specific index.
        /// </summary>
        void InsertTag( int index, ITag tag );

        /// <summary>
        /// Removes a tag.
        /// </summary>
        void RemoveTag( ITag tag );

        int IsAssociated
        {
            get; //SVR_SUCCESS if it it an associated file [media item is data], SVR_FAIL if it's a standard media item
        }

        IMediaContainer Associations
        {
            get; //get the associations contained by the media item   ERROR if is not associated   null if error.
        }

        /// <summary>
        /// Gets/sets the duration of a media file. If this item is an image, the value is 0.
        /// </summary>
        long Duration
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/sets the pixel height of a media file.
        /// </summary>
        int Height
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/sets the pixel width of a media file.
        /// </summary>
        int Width
        {
            get;
            set;
        }

        IAudioMetaData AudioMetaData
        {
            get;
            set;
        }

        IExifIPTCData ExifData
        {
            get;
        }

        IVideoMetaData VideoMetaData
        {
            get;
        }

        uint ExifOrientation
        {
            get;
            set;
        }
    }
}
