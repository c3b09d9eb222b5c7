/*
 * Defines a protobuf-net NPC record, an int id and a prefab name, and an int-keyed store that
 * serializes all records as field 1 and is shared through a single instance made on first access.
 */
using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class NPCData
{
    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public string prefabName;

    public NPCData()
    {
    }
}

/**
 * Хранилище для NPCData
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class NPCDataStorageData : StorageData<int, NPCData>
{
    static NPCDataStorageData _instance;

    /// <summary>
    /// The setter swaps the inherited dictionary wholesale, so entries held before the assignment
    /// are no longer reachable through Data.
    /// </summary>
    [ProtoMember(1)]
    public Dictionary<int, NPCData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    public static NPCDataStorageData Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new NPCDataStorageData();
            }

            return _instance;
        }
    }
}
