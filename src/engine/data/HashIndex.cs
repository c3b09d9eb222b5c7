/*
 * Implements a key-to-records index as a dictionary of lists, with subclasses supplying each
 * record's key through GetIndexField. Storage calls AddObject, RemoveObject and Clear as records
 * change. Each list therefore holds the records whose key field matched when they were filed, and
 * a list is dropped once it becomes empty.
 */
using System.Collections.Generic;

namespace engine.data
{
    public abstract class HashIndex<K, T> : AbstractIndex<K, T> where T : class
    {
        private Dictionary<K, List<T>> _index = new Dictionary<K, List<T>>();

        /// <summary>
        /// Files the object under its key, except under the exclusion key when hasExclusion is set.
        /// </summary>
        public override void AddObject(T data)
        {
            K key = GetIndexField(data, this);

            if (hasExclusion && EqualityComparer<K>.Default.Equals(key, exclusion))
                return;

            List<T> list;

            if (!_index.TryGetValue(key, out list))
            {
                list = new List<T>();
                _index.Add(key, list);
            }

            list.Add(data);
        }

        public override void UpdateObject(T data)
        {
            RemoveObject(data);
            AddObject(data);
        }

        /// <summary>
        /// A record whose key field changed after filing is no longer under its current key, so a
        /// full scan over every bucket finds it. Example: a record filed under 5 whose field is now
        /// 7 is not found in bucket 7; the scan removes it from bucket 5 and drops bucket 5 if it
        /// is empty.
        /// </summary>
        public override void RemoveObject(T data)
        {
            K key = GetIndexField(data, this);

            if (_index.ContainsKey(key))
            {
                var list = _index[key];

                foreach (var item in list)
                {
                    // == on a class-constrained T compares references, so only this very object is
                    // removed, not an equal copy. Returning right after Remove stops the foreach
                    // before it moves on over the changed list.
                    if (item == data)
                    {
                        list.Remove(item);

                        if (list.Count == 0)
                            _index.Remove(key);

                        return;
                    }
                }
            }

            var it = _index.GetEnumerator();

            while (it.MoveNext())
            {
                var tlist = it.Current.Value;

                foreach (var item in tlist)
                {
                    if (item == data)
                    {
                        tlist.Remove(item);

                        if (tlist.Count == 0)
                            _index.Remove(it.Current.Key);

                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Does nothing when the record is already filed under its current key; otherwise it
        /// refiles the record.
        /// </summary>
        public void Update(T data)
        {
            K key = GetIndexField(data, this);

            if (_index.ContainsKey(key))
            {
                var elements = _index[key];

                foreach (var item in elements)
                {
                    if (item == data)
                        return;
                }
            }

            RemoveObject(data);
            AddObject(data);
        }

        /// <summary>
        /// Returns the live bucket list rather than a copy, or the shared _emptyList when no bucket
        /// exists for the key.
        /// </summary>
        public override List<T> Search(K key)
        {
            if (!_index.ContainsKey(key))
                return _emptyList;

            return _index[key];
        }

        public override void Clear()
        {
            _index.Clear();
        }
        
		public abstract K GetIndexField (T data, HashIndex<K, T> index);
    }
}
