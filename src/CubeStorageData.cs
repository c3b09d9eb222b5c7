/*
 * Stores CubeData by int id in one lazily created instance. Because IgnoreListHandling is set,
 * protobuf-net serializes it through the Data member only.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class CubeStorageData : StorageData<int, CubeData> {
    private static CubeStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, CubeData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static CubeStorageData Get
    {
        get { return _instance ?? (_instance = new CubeStorageData()); }
    }
}
