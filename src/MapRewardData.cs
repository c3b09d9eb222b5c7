/*
 * Defines a protobuf-net reward record, with a float finishRaceTime and two integer bonus ids, and
 * a store keyed by int that serializes all records as field 1 and is shared through a lazily
 * created instance.
 */
using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class MapRewardData
{
    [ProtoMember(1)]
    public float finishRaceTime;

    [ProtoMember(2)]
    public int bonusId;

    [ProtoMember(3)]
    public int extraBonusId;

    /// <summary>
    /// protobuf-net builds records through this parameterless constructor, then fills fields 1 to 3
    /// from the stream.
    /// </summary>
    public MapRewardData()
    {
    }
}

/**
 * Хранилище для MapRewardData
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class MapRewardStorageData : StorageData<int, MapRewardData>
{
    static MapRewardStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, MapRewardData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    /// <summary>
    /// _instance is private and set only here, so every caller of Get shares one store, created on
    /// first access.
    /// </summary>
    public static MapRewardStorageData Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MapRewardStorageData();
            }

            return _instance;
        }
    }
}
