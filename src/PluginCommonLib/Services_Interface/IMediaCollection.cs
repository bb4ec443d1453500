using System.Collections.Generic;
using System.Linq;

namespace Cyrofen.GoldenGate.PluginCommon
{
	/// <summary>
    /// IMediaCollection interface defines the collection behaviors.
    /// </summary>
    public interface IMediaCollection : IMediaContainer, IMediaBase
    {
        /// <summary>
        /// Gets the unique ID of a IMediaCollection instance.
        /// </summary>
        long CollectionId
        {
            get;
        }

        string CollectionName
        {
            get;
            set;
        }

        string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the disk size used by media items in this collection.
        /// </summary>
        int DiskSpace
        {
            get;
        }

        /// <summary>
        /// Gets the start date of media items in this collection 
        /// </summary>
        string ElementStartDate
        {
            get;
        }

        /// <summary>
        /// Gets the end date of media items in this collection 
        /// </summary>
        string ElementEndDate
        {
            get;
        }

        /// <summary>
        /// Gets the number of media items in this collection
        /// </summary>
        int MediaNumber
        {
            get;
        }

        /// <summary>
        /// Adds a media item.
        ///
        /// Return-value description:
        /// Returns S_OK of success, if media item is NULL or a media item already exists then the operation will fail
        /// </summary>
        bool AddMediaItem(IMediaItem mi);

        bool AddMediaItems(object varUris);

        bool AddMediaItems(IList<IMediaItem> list);

        bool RemoveMediaItems(IList<IMediaItem> list);

        /// <summary>
        /// Removes a media item
        /// 
        /// Return-value description:
        /// Returns S_OK of success, if media item is NULL, or if the specified media item is not found then the operation will fail
        /// </summary>
        bool RemoveMediaItem(IMediaItem mi);

        /// <summary>
        /// Begins update of the collection contents
        /// </summary>
        void BeginElementUpdate();

        /// <summary>
        /// Ends update of the collection contents
        /// </summary>
        void EndElementUpdate();

        /// <summary>
        /// Sets position of a media item in this collection
        /// 
        /// lPrevMediaItemId [in]
        /// The previous media item ID of the media item. 
        /// If MediaId is 0, [lMediaItemId] is put to the first media item in the collection.
        /// 
        /// lMediaItemId [in]
        /// The media item ID of the media item whose position will be set.
        /// </summary>
        void SetPosition(int lPrevMediaItemId, int lMediaItemId);

        /// <summary>
        /// Determines if a media item is included in the collecition.
        /// 
        /// 
        /// Int [out, retval] 
        /// The index of media item.
        /// 
        /// Return-value description:
        /// S_OK if the operation succeeds.
        /// </summary>
        int IsMediaIncluded(IMediaItem mi);

        /// <summary>
        /// Reload a media collection from the database.
        /// </summary>
        void Refresh();

        bool IsCachedAutoUpdated
        {
            get;
        }

        IAutoUpdateMediaCollection AutoUpdatedMediaCollection
        {
            get;
        }

        /// <summary>
        /// Returns an autoupdating media collection. 
        /// Autoupdating media collections automatically refresh the MediaItems in the summary views. 
        /// No AutoUpdatedSummaryView is currently returned, it will be there in the future; You can use the autoupdating summary view 
        /// passed to the plug-in through ImageSDK in IAppService::
        /// 
        /// GetService(typeof(IMediaLibrary)).
        /// 
        /// You may add child media collections to a parent media collection, thus forming a hierarchy of media collections. 
        /// They are analogous to albums, folders, and projects. For example, suppose you have downloaded images from a 
        /// digital camera. Of course, you may want to organize your images further as you add new images to your library. 
        /// You can do this by creating a media collection called "Animal Kingdom" and another called "Mammals". 
        /// You add "Animal Kingdom" to the media library and add "Mammals" to "Animal Kingdom". You then add images of pets to "Mammals". 
        /// In addition to just having groups of pets, say you want a "Favorites" group that spans your collection. The "Favorites" media 
        /// collection is added to the media library. Then, reference the images you want to add to "Favorites" and add them individually 
        /// or call the AddMediaItems method.LookupMediaItem or AddMediaItem method call. Once a media item is available, call the AddMediaItem method. 
        /// The AddMediaItem adds the media item reference to the specified media collection. 
        /// </summary>
        IAutoUpdatedMediaCollectionSummaryView AutoUpdatedMediaCollectionSummaryView
        {
            get;
        }
    }
}
