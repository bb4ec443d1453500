/*
 * Stands in for a host media item group in the MediaItemGroupHelper tests. Only the property bag
 * works, keeping values in a dictionary; the other getters throw NotSupportedException, so any use
 * of them fails the test.
 */
using System;
using System.Collections.Generic;
using Cyrofen.GoldenGate.PluginCommon;

namespace PreviewBook.Tests
{
    /// <summary>
    /// Test double of a host's media item group: only its property bag is real.
    /// </summary>
    internal class MediaItemGroupDouble : IMediaItemGroup
    {
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

        public void SetPropertyValue(string key, object value)
        {
            // The indexer overwrites an existing key, so setting a value twice keeps only the last
            // one.
            _properties[key] = value;
        }

        public bool GetPropertyValue(string key, out object value)
        {
            // An unset key returns false with value null, which the helper is expected to report
            // as a count of -1.
            return _properties.TryGetValue(key, out value);
        }

        public EGroupType GroupType { get { throw new NotSupportedException(); } }
        public string GroupName { get { throw new NotSupportedException(); } }
        public IObservableMediaItemList Items { get { throw new NotSupportedException(); } }
        public IAutoUpdatedGroupSummaryView AutoUpdatedGroupSummaryView { get { throw new NotSupportedException(); } }
        public bool IsCachedAutoUpdated { get { throw new NotSupportedException(); } }
        public Predicate<object> Filter { get; set; }
        public IAutoUpdatedMediaGroup AutoUpdatedMediaGroup { get { throw new NotSupportedException(); } }
    }
}
