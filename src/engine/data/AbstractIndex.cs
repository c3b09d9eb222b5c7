/*
 * Base classes for indexes over storage records. AbstractIndex maps a key to a list of records,
 * and AbstractUniqueIndex maps a key to one record. Each carries an optional exclusion key.
 */
using System.CodeDom;
using System.Collections.Generic;


namespace engine.data
{
    public abstract class AbstractIndex<K, T> : AbstractStorageIndex<T> where T : class
    {
        public bool hasExclusion { get; set; }
        public K    exclusion    { get; set; }

        protected List<T> _emptyList = new List<T>();

        public abstract List<T> Search(K key);
    }

    public abstract class AbstractUniqueIndex<K, T> : AbstractStorageIndex<T> where T : class
    {
        public bool hasExclusion { get; set; }
        public K    exclusion    { get; set; }

        public abstract T Search(K key);
    }

}
