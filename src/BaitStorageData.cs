/*
 * Table of BaitData by int id behind one shared instance. IgnoreListHandling tells protobuf-net to
 * serialize the class through its members rather than as a collection.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class BaitStorageData : StorageData<int, BaitData> {
    private static BaitStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, BaitData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static BaitStorageData Get
    {
        get { return _instance ?? (_instance = new BaitStorageData()); }
    }
}
