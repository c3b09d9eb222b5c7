using System;
using System.Collections.Generic;

namespace engine.data
{
    /// <summary>
    /// One object per key, the key given by a callback. A later object under a key takes the place
    /// of the one held.
    /// </summary>
    public class HashUniqueCallbackIndex<K, T> : AbstractUniqueIndex<K, T> where T : class
    {
        private Dictionary<K, T> _index = new Dictionary<K, T>();

        private readonly Func<T, HashUniqueCallbackIndex<K, T>, K> _callback;

        public HashUniqueCallbackIndex(Func<T, HashUniqueCallbackIndex<K, T>, K> callback)
        {
            _callback = callback;
        }

        public override void AddObject(T data)
        {
            K key = _callback(data, this);

            if (hasExclusion && EqualityComparer<K>.Default.Equals(key, exclusion))
                return;

            _index[key] = data;
        }

        /// <summary>
        /// Drops the key only where it holds this very object. If the indexed field changed since
        /// the add, all keys are scanned.
        /// </summary>
        public override void RemoveObject(T data)
        {
            K key = _callback(data, this);
            T item;

            if (_index.TryGetValue(key, out item) && item == data)
            {
                _index.Remove(key);
                return;
            }

            foreach (var pair in _index)
            {
                if (pair.Value == data)
                {
                    _index.Remove(pair.Key);
                    return;
                }
            }
        }

        public override void UpdateObject(T data)
        {
            RemoveObject(data);
            AddObject(data);
        }

        public override T Search(K key)
        {
            T item;
            _index.TryGetValue(key, out item);
            return item;
        }

        public override void Clear()
        {
            _index.Clear();
        }
    }
}
