using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class MapStorageData : StorageData<int, MapData> {
    private static MapStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, MapData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static MapStorageData Get
    {
        // Lazily created singleton, with no locking.
        get { return _instance ?? (_instance = new MapStorageData()); }
    }
}
