/*
 * Keeps BonusOnMapData records by int id in one instance that Get creates on first use. Its Data
 * property maps straight onto the inherited dictionary as protobuf field 1.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class BonusOnMapStorageData : StorageData<int, BonusOnMapData> {
    private static BonusOnMapStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, BonusOnMapData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static BonusOnMapStorageData Get
    {
        get { return _instance ?? (_instance = new BonusOnMapStorageData()); }
    }
}
