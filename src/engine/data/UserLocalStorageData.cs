/*
 * Backs an in-memory table keyed by an int Id with a SQLite table named TableName, and turns
 * records into blobs and back through Serializer. TableName, SqlConnect and Serializer must be set
 * before InitData, which creates the table if it is missing and reloads every row. NewObject hands
 * out ids. SaveObject writes a record to memory, the indexes and the database, and RemoveObject
 * deletes it from all three.
 */
using System;
using System.Runtime;
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;

namespace engine.data
{
    public abstract class UserLocalStorageData<T> : UserStorageData<int, T>, IUserLocalStorageData where T : UserLocalData, new()
    {
        public string              TableName  { get; set; }
        public SQLiteDBConnection  SqlConnect { get; set; }
        public IProtobufDataSerializer Serializer { get; set; }

        /// <summary>
        /// Highest Id seen since the last InitData; NewObject counts up from it.
        /// </summary>
        private int MaxId { get; set; }

        /// <summary>
        /// The new object is not stored until SaveObject is called. Example: after loading ids 3
        /// and 7, MaxId is 7 and the next new object gets 8; an empty table starts at 1.
        /// </summary>
        public T NewObject()
        {
            T obj = new T();

            obj.Id = ++MaxId;

            return obj;
        }

        public void SaveObject(T item)
        {
            if (item == null)
                return;

            // UpdateObject calls the overridden RemoveObject, so an existing record also gets a
            // DELETE before the INSERT OR REPLACE below.
            UpdateObject(item.Id, item);

            var data = Serializer.Serialize(item);

            SqlConnect.SaveObject(TableName, item.Id, ref data);
        }

        public override T RemoveObject(int key)
        {
            T item = base.RemoveObject(key);

            if (item == null)
                return null;

            SqlConnect.RemoveObject(TableName, item.Id);

            return item;
        }
        
        /// <summary>
        /// Drops only the database table; records in memory stay until Clear or InitData runs.
        /// </summary>
        public void ClearTable()
        {
            if (string.IsNullOrEmpty(TableName))
            {
                UnityEngine.Debug.LogError("[UserLocalStorageData::ClearTable] Error cleat db table, tableName = null or empty. Type storage: " + GetType());
                return;
            }

            if (SqlConnect == null)
            {
                UnityEngine.Debug.LogError("[UserLocalStorageData::ClearTable] Error cleat db table, connect to db is null. Type storage: " + GetType());
                return;
            }

            SqlConnect.DropTable(TableName);
        }
        
        public override void InitData()
        {
            if (string.IsNullOrEmpty(TableName))
            {
                UnityEngine.Debug.LogError("[UserLocalStorageData::InitData] Error init data, tableName = null or empty. Type storage: " + GetType());
                return;
            }

            if (SqlConnect == null)
            {
                UnityEngine.Debug.LogError("[UserLocalStorageData::InitData] Error init data, connect to db is null. Type storage: " + GetType());
                return;
            }

            if (Serializer == null)
            {
                UnityEngine.Debug.LogError("[UserLocalStorageData::InitData] Error init data, serializer is null. Type storage: " + GetType());
                return;
            }

            // Clear empties the records and indexes first, so reloaded rows don't hit duplicate
            // keys in AddObject.
            Clear();

            SqlConnect.CreateTable(TableName);

            List<byte[]> objects = new List<byte[]>();

            SqlConnect.LoadAllObjects(TableName, ref objects);

            MaxId = 0;

            for(int i = 0; i < objects.Count; i++)
            {
                T item = Serializer.Deserialize<T>(objects[i]);
                MaxId = Math.Max(MaxId, item.Id);
                AddObject(item.Id, item);
            }
        }

        public void BeginTransaction()
        {
            if (SqlConnect == null)
            {
                return;
            }

            SqlConnect.BeginTransaction();
        }

        public void CommitTransaction()
        {
            if (SqlConnect == null)
            {
                return;
            }

            SqlConnect.CommitTransaction();
        }
    }
}
