using System;
using System.Collections.Generic;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Gets the IMediaLibrary interface.
    /// </summary>
    public interface IMediaLibrary
    {
        /// <summary>
        /// Gets a recycled media item list.
        /// </summary>
        IRecycledMediaItemList RecycledMediaItemList
        {
            get;
        }

        /// <summary>
        /// Gets a cached, autoupdating summary view of all events in the library. 
        /// </summary>
        IAllEventsList AllEventsList
        {
            get;
        }

        /// <summary>
        /// Gets cached, autoupdating summary view of all collections in the library. 
        /// </summary>
        IAllCollectionsList AllCollectionsList
        {
            get;
        }

        /// <summary>
        /// Gets a cached, autoupdating list of past projects in the library.
        /// </summary>
        IPastProjectsList PastProjectsList
        {
            get;
        }

        /// <summary>
        /// Returns a cached, autoupdating Summary View that contains all media items in the library organize by the date 
        /// in which they are created. For example, a plugin may call this property to retrieve a summary view of all 
        /// media items organized by month. 
        /// </summary>
        IAutoUpdatedGroupQueryResult AllItemsGroupByMonth
        {
            get;
        }

        /// <summary>
        /// Returns a cached, autoupdating MediaCollection that contains all media items in the library organized by date created.
        /// </summary>
        IAutoUpdatedGroupQueryResult AllItemsGroupByRating
        {
            get;
        }

        /// <summary>
        /// Returns a cached, autoupdating MediaCollection that contains the search data passed to a successful call to 
        /// the SearchMediaItem method. 
        /// </summary>
        ISearchMediaItemList SearchMediaItemList
        {
            get;
        }

        /// <summary>
        /// Gets or sets the media filter.
        /// </summary>
        MediaFilterMode GlobalFilterMode { get; set; }

        Predicate<object> GlobalFilter
        {
            get;
            set;
        }

        IList<ITag> TagList
        {
            get;
        }

        /// <summary>
        /// Registers an application and gets back a cookie used in all application calls. 
        /// </summary>
        int RegisterApp(string bstrAuth, string bstrVer);

        /// <summary>
        /// Unregisters the application
        /// </summary>
        bool UnRegisterApp(int lCookie);

        bool SetCataloging(bool IsStart);

        bool IsLibraryEmpty();

        bool InitDefaultMonitorFolders();

        /// <summary>
        /// Searches the media library for a duplicate of the passed in media item.
        /// </summary>
        bool IsMediaItemDuplicated(IMediaItem item);

        /// <summary>
        /// Searches the media library for a duplicate of the passed in media item.
        /// </summary>
        void IsMediaItemDuplicated(ref IMediaItem item);

        int IsMediaItemDuplicated(string filename, ref long filesize, string modifydate);

        int IsMediaItemDuplicatedCheck(IMediaItem item);

        /// <summary>
        /// Returns an instance of the specified media item.
        /// </summary>
        IMediaItem CreateMediaItem(MediaType mt);

        /// <summary>
        /// Returns an instance of a media event.
        /// </summary>
        IMediaEvent CreateEvent(string eventPath);

        /// <summary>
        /// Returns an instance of a media collection.
        /// </summary>
        IMediaCollection CreateCollection(string collectionName);

        /// <summary>
        /// Returns an instance of a tag.
        /// </summary>
        ITag CreateTag(string bstrName);

        /// <summary>
        /// Returns an instance of a file item.
        /// </summary>
        IMediaItem CreateFileItem(string uri);

        /// <summary>
        /// Returns an instance of a file item.
        /// </summary>
        IMediaItem CreateFileItemEx(string uri);

        IMediaItem CreateFileItemDelayLoad(string uri);

        /// <summary>
        /// Returns an instance of composite item.
        /// </summary>
        IMediaComposite CreateCompositeItem();

        /// <summary>
        /// Adds a media smart collection.
        /// </summary>
        bool AddMediaSmartCollection(string name, IMediaSmartCollection smartCollection);
        
        bool AddCollection(IMediaCollection mediaCollection);
        
        bool RemoveCollection(IMediaCollection mediaCollection);
        
        bool AddEvent(IMediaEvent ev);
        
        bool UnMonitorFolder(string folder);
        
        bool MonitorFolder(string folder);
        
        bool AddEvent(string folder);
        
        bool AddProjectItem(IMediaItem pi);
        
        /// <summary>
        /// Adds a tag.
        /// </summary>
        bool AddTag(ITag tag);
        
        /// <summary>
        /// Inserts a tag at a specific index.
        /// </summary>
        bool InsertTag(int index, ITag tag);

        bool RemoveEvent(IMediaEvent ev);
        
        /// <summary>
        /// Removes a tag.
        /// </summary>
        bool RemoveTag(ITag tag);
        
        /// <summary>
        /// Gets a media item by Uri/id.
        /// </summary>
        IMediaItem GetMediaItem( long mediaItemId );

        /// <summary>
        /// Gets a media item by Uri/id.
        /// </summary>
        IMediaItem GetMediaItem( string Uri );

        IMediaEvent GetMediaEvent( long mediaEventId );
        
        /// <summary>
        /// Gets a media event by folder/id.
        /// </summary>
        IMediaEvent GetMediaEvent( string Folder );

        ITag GetTag(long tagID);

        ITag GetTag(string tagName);

        IMediaEvent GetProjectEvent();

        /// <summary>
        /// Gets a media group by date created.
        /// </summary>
        IMediaItemGroup GetMediaCreateDateGroup(string CreateDate);

        /// <summary>
        /// Gets a media group by the group certain media item belonged.
        /// </summary>
        IMediaItemGroup GetMediaCreateDateGroup(IMediaItem mi);

        /// <summary>
        /// Gets a media group by rating.
        /// </summary>
        IMediaItemGroup GetMediaRatingGroup(int Rating);

        /// <summary>
        /// Gets a media group by the group certain media item belonged.
        /// </summary>
        IMediaItemGroup GetMediaRatingGroup(IMediaItem mi);

        /// <summary>
        /// Returns the media collection with the specified ID.
        /// </summary>
        IMediaCollection GetMediaCollection(long mediaCollectionId);

        /// <summary>
        /// Returns a media smart collection by the name.
        /// </summary>
        IMediaSmartCollection GetMediaSmartCollection(string name);

        /// <summary>
        /// Returns a media smart collection.
        /// </summary>
        IMediaSmartCollection GetMediaSmartCollection();

        /// <summary>
        /// Gets media items by the type.
        /// </summary>
        IList<IMediaItem> GetMediaItemsByType(MediaType type);

        void StartElementUpdate();
        
        void EndElementUpdate();

        /// <summary>
        /// Returns a summary views that contain media items that match the specified search string.
        /// or a null string, search range is all media item in the library
        /// </summary>
        ISearchMediaItemList SearchMediaItem( string searchString );

        /// <summary>
        /// Returns a summary views that contain media items that match the specified search string.
        /// or a null string
        /// search range is all media item in event with id = specified eventID
        /// </summary>
        ISearchMediaItemList SearchMediaItem( string searchString, long eventID );

        /// <summary>
        /// Returns a summary views that contain media items that match the specified search string.
        /// or a null string
        /// search range is all media item in item group
        /// </summary>
        ISearchMediaItemList SearchMediaItem( string searchString, IMediaItemGroup group );

        /// <summary>
        /// As above function but the search option is come from the SearchData
        /// </summary>
        ISearchMediaItemList SearchMediaItem( SearchData searchData );

        bool IsValidCodec(CodecInfo codecInfo);

        bool RefreshSupportedFormatList( int input );

        FileCodecStatus GetCodecInfoStatus(CodecInfo codecInfo);

        /// <summary>
        /// Raise when a media collection/event/media item list are changed
        /// </summary>
        event ContainerChange ContainerChanged;

        event TagChange TagChanged;

        event MediaChange MediaItemChanged;

        event MediaCatalog MediaCatalogChanged;

        event SimpleVoidDelegate SearchCompleted;
    }

    public delegate void ContainerChange(object sender, ContainerChangeEventArgs e);
}
