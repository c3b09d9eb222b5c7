/*
 * Defines a protobuf-net record of two integers, chance and chestOnMapId, and a store that maps
 * int keys to these records through one shared, lazily created instance.
 */
using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class ChestSpawnData
{
    [ProtoMember(1)]
    public int chance;

    [ProtoMember(2)]
    public int chestOnMapId;

    public ChestSpawnData()
    {
    }
}

/**
 * Хранилище для ChestSpawnData
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class ChestBuyStorageData : StorageData<int, ChestSpawnData>
{
    static ChestBuyStorageData _instance;

    /// <summary>
    /// Exposes the inherited _objects dictionary as protobuf field 1, so deserializing swaps in a
    /// whole new dictionary.
    /// </summary>
    [ProtoMember(1)]
    public Dictionary<int, ChestSpawnData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    public static ChestBuyStorageData Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ChestBuyStorageData();
            }

            return _instance;
        }
    }
}
