/*
 * Table of ChestOnMapData records keyed by int, reached through a single instance that Get creates
 * on first access. Data is that instance's inherited dictionary, serialized as field 1.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class ChestOnMapStorageData : StorageData<int, ChestOnMapData> {
    private static ChestOnMapStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, ChestOnMapData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static ChestOnMapStorageData Get
    {
        get { return _instance ?? (_instance = new ChestOnMapStorageData()); }
    }
}
