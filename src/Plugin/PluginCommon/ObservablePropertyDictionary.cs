/*
 * Wraps a private Dictionary and forwards every read, lookup and enumeration to it unchanged.
 * After each change it raises PropertyChanged: Add, Remove and Clear raise "Count" and then
 * "Item[]", while the indexer setter raises "Item[]" alone. No event fires when a call throws or
 * when Remove finds nothing.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// A dictionary that raises PropertyChanged for its indexer ("Item[]") whenever a value is set, added or removed,
    /// so that bindings to its entries refresh.
    /// </summary>
    public class ObservablePropertyDictionary<TKey, TValue> : IDictionary<TKey, TValue>, INotifyPropertyChanged
    {
        /// <summary>
        /// "Item[]" is the property name that WPF bindings listen for to refresh any binding that
        /// goes through an indexer.
        /// </summary>
        private const string IndexerName = "Item[]";

        /// <summary>
        /// The only store; Keys and Values return its own collections, not copies.
        /// </summary>
        private readonly Dictionary<TKey, TValue> _values = new Dictionary<TKey, TValue>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propName)
        {
            // With no subscriber nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        public TValue this[TKey key]
        {
            // A missing key throws KeyNotFoundException, as Dictionary does.
            get { return _values[key]; }
            set
            {
                // Adds the key if it is absent, otherwise replaces its value.
                _values[key] = value;
                OnPropertyChanged(IndexerName);
            }
        }

        public void Add(TKey key, TValue value)
        {
            // A duplicate key throws ArgumentException here, before any event is raised.
            _values.Add(key, value);
            OnPropertyChanged("Count");
            OnPropertyChanged(IndexerName);
        }

        public bool Remove(TKey key)
        {
            // A missing key returns false and raises nothing.
            if (!_values.Remove(key))
                return false;

            OnPropertyChanged("Count");
            OnPropertyChanged(IndexerName);
            return true;
        }

        public void Clear()
        {
            _values.Clear();
            // Both events fire even if the dictionary was already empty.
            OnPropertyChanged("Count");
            OnPropertyChanged(IndexerName);
        }

        public ICollection<TKey> Keys { get { return _values.Keys; } }

        public ICollection<TValue> Values { get { return _values.Values; } }

        public int Count { get { return _values.Count; } }

        public bool IsReadOnly { get { return false; } }

        public bool ContainsKey(TKey key)
        {
            return _values.ContainsKey(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return _values.TryGetValue(key, out value);
        }

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            // True only when the key exists and its value equals item.Value under the default
            // comparer.
            return ((ICollection<KeyValuePair<TKey, TValue>>)_values).Contains(item);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<TKey, TValue>>)_values).CopyTo(array, arrayIndex);
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            // Removes only on a key-and-value match; Remove(key) then raises the events.
            return Contains(item) && Remove(item.Key);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // Changing the dictionary during enumeration makes the enumerator throw
            // InvalidOperationException.
            return _values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
