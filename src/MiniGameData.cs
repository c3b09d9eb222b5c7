/*
 * Defines a protobuf-net mini-game record (id, title, type, prefab names, win bonus id, gold bar
 * list) and a store keyed by int that holds these records. The store exposes its inherited
 * dictionary as field 1 and is shared through one instance created on first use.
 */
using UnityEngine;
using System.Collections.Generic;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class MiniGameData
{
    /// <summary>
    /// IsRequired makes protobuf-net write this member even when it holds its default, so an id of
    /// 0 or a false flag still reaches the stream.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public int id;

    //Наименование
    [ProtoMember(2, IsRequired = true)]
    public string title;

    //Тип
    [ProtoMember(3, IsRequired = true)]
    public MiniGameType type {get; set;}

    //Наименование префаба на загрузку
    [ProtoMember(4, IsRequired = true)]
    public string prefab {get; set;}

    //Приз за победу
    [ProtoMember(5, IsRequired = true)]
    public int winBonusId {get; set;}

    //Слитки у игроков
    [ProtoMember(6, IsRequired = true)]
    public List<GoldBarData> bars {get; set;}

    //Наименование префаба для карты
    [ProtoMember(7, IsRequired = true)]
    public string mapPrefab {get; set;}
}

/**
 * Хранилище для MiniGameStorageData
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class MiniGameStorageData : StorageData<int, MiniGameData>
{
    //как сделали в других классах
    static MiniGameStorageData _instance;

    /// <summary>
    /// Reading returns the inherited _objects; assigning replaces the whole dictionary rather than
    /// merging entries.
    /// </summary>
    [ProtoMember(1)]
    public Dictionary<int, MiniGameData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    /// <summary>
    /// The first call constructs the store; every later call returns that object.
    /// </summary>
    public static MiniGameStorageData Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MiniGameStorageData();
            }

            return _instance;
        }
    }
}
