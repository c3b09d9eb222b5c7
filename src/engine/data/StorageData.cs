using engine.data;
using System.Collections.Generic;

namespace engine.data
{
    /// <summary>
    /// Holds a table's records by key and keeps its indexes. protobuf-net fills _objects through
    /// each table's Data.
    /// </summary>
    public class StorageData<K, T> : IStorageData where T : class
    {
        protected Dictionary<K, T> _objects = new Dictionary<K, T>();

        protected List<AbstractStorageIndex<T>> _indexes = new List<AbstractStorageIndex<T>>();

        public void AddIndex(AbstractStorageIndex<T> index)
        {
            _indexes.Add(index);
        }

        /// <summary>
        /// Positions follow the order of AddIndex calls.
        /// </summary>
        public AbstractStorageIndex<T> GetIndex(int position)
        {
            return _indexes[position];
        }

        public T GetObjectByKey(K key)
        {
            T item;
            _objects.TryGetValue(key, out item);
            return item;
        }

        /// <summary>
        /// Takes over the records of a table of the same type, such as one protobuf-net read.
        /// </summary>
        public override void InitData(object data)
        {
            var storage = data as StorageData<K, T>;

            if (storage != null)
                _objects = storage._objects;

            InitData();
        }

        /// <summary>
        /// Builds every index anew from the records held.
        /// </summary>
        public override void InitData()
        {
            _indexes.ForEach((index) => { index.Clear(); });

            foreach (var item in _objects.Values)
                _indexes.ForEach((index) => { index.AddObject(item); });
        }

        public override void Clear()
        {
            _objects.Clear();
            _indexes.ForEach((index) => { index.Clear(); });
        }
    }
}
