/*
 * Defines a protobuf-net trainer record (id, prefab name, title, float lifetime on the map) and an
 * int-keyed store. The store serializes its inherited dictionary as field 1 and is shared through
 * one instance created on first access to Get.
 */
using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class TrainerData
{
    /// <summary>
    /// A plain field, unlike the auto-properties below; protobuf-net serializes both kinds the same
    /// way by member number.
    /// </summary>
    [ProtoMember(1)]
    public int id;

    /// <summary>
    /// Префаб
    /// </summary>
    [ProtoMember(2)]
    public string prefabName { get; set; }

    /// <summary>
    /// Наименование тренера
    /// </summary>
    [ProtoMember(3)]
    public string title { get; set; }

    /// <summary>
    /// Время жизни на карте
    /// </summary>
    [ProtoMember(4)]
    public float lifeTimeOnMap { get; set; }
}

/**
 * Хранилище для TrainerData
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class TraineStorageData : StorageData<int, TrainerData>
{
    //как сделали в других классах
    static TraineStorageData _instance;

    /// <summary>
    /// Getter and setter both go straight to the inherited _objects, so writing this property
    /// replaces the stored dictionary itself.
    /// </summary>
    [ProtoMember(1)]
    public Dictionary<int, TrainerData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    /// <summary>
    /// _instance is private and set only inside this getter, so all callers share the single object
    /// created on the first read.
    /// </summary>
    public static TraineStorageData Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new TraineStorageData();
            }

            return _instance;
        }
    }
}
