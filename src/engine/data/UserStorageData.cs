/*
 * Adds keyed add, remove and update to StorageData, and keeps every index in step with the record
 * dictionary.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;

namespace engine.data
{
    public class UserStorageData<K, T> : StorageData<K, T> where T : class where K : System.IComparable
    {
        public virtual T AddObject(K key, T item)
        {
            if (item == null)
                return null;
                
            // Dictionary.Add throws on a duplicate key before any index is touched.
            _objects.Add(key, item);
                
            _indexes.ForEach((index) => { index.AddObject(item); });
                
            return item;
        }
        
        public virtual T RemoveObject(K key)
        {
            T item = null;

            if (!_objects.TryGetValue(key, out item))
                return null;

            _objects.Remove(key);

            _indexes.ForEach((index) => { index.RemoveObject(item); });

            return item;
        }

        /// <summary>
        /// These calls dispatch to overrides, so in UserLocalStorageData the removal also deletes
        /// the database row.
        /// </summary>
        public void UpdateObject(K key, T item)
        {
            RemoveObject(key);
            AddObject(key, item);
        }
    }

}
