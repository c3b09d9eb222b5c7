/*
 * Table of ElementTypeData by int id with no extra indexes. It is exposed through one instance
 * that Get creates on first use, and Data is serialized as protobuf field 1.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class ElementTypeStorageData : StorageData<int, ElementTypeData> {
    private static ElementTypeStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, ElementTypeData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static ElementTypeStorageData Get
    {
        get { return _instance ?? (_instance = new ElementTypeStorageData()); }
    }
}
