/*
 * Table of LureData by int id, held in one instance that Get creates on first access. protobuf-net
 * reads and writes only its Data member.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class LureStorageData : StorageData<int, LureData> {
    private static LureStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, LureData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static LureStorageData Get
    {
        get { return _instance ?? (_instance = new LureStorageData()); }
    }
}
