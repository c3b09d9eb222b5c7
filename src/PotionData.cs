/*
 * Defines a protobuf-net potion record (id, potionType, integer value) and an int-keyed store.
 * Each store instance registers a hash index keyed by potionType when constructed. Data exposes
 * the inherited dictionary as field 1, and Get hands out one lazily created shared instance.
 */
using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class PotionData
{
    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public PotionType potionType;

    [ProtoMember(3)]
    public int value;

    public PotionData()
    {
    }
}

/**
 * Хранилище для PotionData
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class PotionStorageData : StorageData<int, PotionData>
{
    /// <summary>
    /// The constructor adds exactly one index, the one keyed by potionType, and this constant is
    /// the number paired with it.
    /// </summary>
    public const int INDEX_POTION_TYPE = 0;

    //как сделали в других классах
    static PotionStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, PotionData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    public static PotionStorageData Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PotionStorageData();
            }

            return _instance;
        }
    }

    /// <summary>
    /// Runs for every instance, including the one Get creates, so the potionType index is
    /// registered before any data is assigned through Data.
    /// </summary>
    public PotionStorageData()
    {
    // Вернем HashIndex через колбэк: индекс INDEX_POTION_TYPE по potionType
        AddIndex(new HashCallbackIndex<PotionType, PotionData>((data, index) => 
                                                              {
                                                                  // The key callback ignores its second argument and
                                                                  // returns only potionType, so two potions of the
                                                                  // same type yield the same key.
                                                                  return data.potionType;
                                                              }));
    }
}
