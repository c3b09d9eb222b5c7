/*
 * Defines a protobuf-net record of three integer limits (time, start time, players) and a store
 * that maps int keys to these records. The store serializes its inherited dictionary as field 1
 * and is shared through one lazily created instance.
 */
using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class ModeSettingsData
{
    [ProtoMember(1)]
    public int limitTime;

    [ProtoMember(2)]
    public int limitStartTime;

    [ProtoMember(3)]
    public int limitPlayers;

    /// <summary>
    /// Left empty because protobuf-net needs a parameterless constructor to create records before
    /// filling fields.
    /// </summary>
    public ModeSettingsData()
    {
    }
}

/**
 * Хранилище для ModeSettingsStorageData
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class ModeSettingsStorageData : StorageData<int, ModeSettingsData>
{
    //как сделали в других классах
    static ModeSettingsStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, ModeSettingsData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    /// <summary>
    /// A store built by deserialization elsewhere is a separate object; only Get's own instance is
    /// returned here.
    /// </summary>
    public static ModeSettingsStorageData Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ModeSettingsStorageData();
            }

            return _instance;
        }
    }
}
