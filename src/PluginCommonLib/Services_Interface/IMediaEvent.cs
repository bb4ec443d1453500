using System;
using System.Linq;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Gets the IMediaEvent interface.
    /// </summary>
    public interface IMediaEvent : IMediaContainer, IMediaBase
    {
        long EventId
        {
            get;
        }

        string Folder
        {
            get;
            set;
        }

        string EventName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the number of media items with the specified state and filter mode.
        /// 
        /// 
        /// Int [out, retval] 
        /// On successful return, contains the number of media items.
        /// 
        /// MediaFilter [in] 
        /// The state filter that defines what kind of media items should be counted.
        /// </summary>
        int GetCount(MediaState state, MediaFilterMode filter);

        /// <summary>
        /// Returns the number of media items
        /// </summary>
        int MediaNumber { get; }

        /// <summary>
        /// Adds a media item by URI.
        ///
        /// Return-value description:
        /// Returns a pointer to a created IMediaItem object of success, if event or URI is NULL, or if a media item already exists then the operation will fail
        /// </summary>
        IMediaItem AddMediaItem(string bstrUri);

        /// <summary>
        /// Adds a media item by the specified instance.
        /// Return-value description:
        /// Returns S_OK of success, if event or URI is NULL, or if a media item already exists then the operation will fail
        /// </summary>
        bool AddMediaItemByObject(IMediaItem mi);

        /// <summary>
        /// Adds a media item.
        ///
        /// Return-value description:
        /// Returns S_OK of success, if event is NULL or a media item already exists then the operation will fail
        /// </summary>
        bool AddMediaItems(object varUris);

        /// <summary>
        /// Removes a media item
        ///
        /// Return-value description:
        /// Returns S_OK of success, if event is NULL, or if the specified media item is not found then the operation will fail
        /// </summary>
        bool RemoveMediaItem(IMediaItem mi);

        void BeginElementUpdate();

        void EndElementUpdate();

        /// <summary>
        /// Reload a media event from the database.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Sets the state of all media items in this event to the passed in state. 
        /// </summary>
        void SetAllMediasState(MediaState newState);

        /// <summary>
        /// Gets or sets the event state.
        /// </summary>
        EventState EventState
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets event mode.
        /// </summary>
        EventMode EventMode
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether the media event has a cached, autoupdating summary view.
        /// </summary>
        IAutoUpdatedSummaryView AutoUpdatedSummaryView
        {
            get;
        }

        bool IsCachedAutoUpdated
        {
            get;
        }

        Predicate<object> Filter
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a cached and autoupdating media event. 
        /// Cached automatically updating media events return MediaItems and keep them fresh and in sync with the underlying database.
        /// The AutoUpdatedMediaEvent contains current information for its MediaItems, and will return updated information if its associated 
        /// library is refreshed, such as when any of its MediaItems metadata is modified. 
        /// </summary>
        IAutoUpdatedMediaEvent AutoUpdatedMediaEvent
        {
            get;
        }
    }
}
