/*
 * Holds KitData records by int id behind one lazily created instance. The Data property is its
 * only serialized member and maps to the inherited dictionary.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class KitStorageData : StorageData<int, KitData> {
    private static KitStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, KitData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static KitStorageData Get
    {
        get { return _instance ?? (_instance = new KitStorageData()); }
    }
}
