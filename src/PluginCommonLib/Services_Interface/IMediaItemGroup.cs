/*
 * Describes a named, typed group of media items with its observable item list, an optional cached
 * auto-updating view and filter, and a key/value property store.
 */
using System;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public interface IMediaItemGroup
    {
        EGroupType GroupType
        {
            get;
        }

        string GroupName
        {
            get;
        }

        IObservableMediaItemList Items
        {
            get;
        }

        IAutoUpdatedGroupSummaryView AutoUpdatedGroupSummaryView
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

        IAutoUpdatedMediaGroup AutoUpdatedMediaGroup
        {
            get;
        }
        void SetPropertyValue(string key, object value);
        /// <summary>
        /// GetPropertyValue reports through its bool result whether the out value was found.
        /// </summary>
        bool GetPropertyValue(string key, out object value);
    }
}
