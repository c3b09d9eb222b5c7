/*
 * Holds AstralTwinData records keyed by int in a single instance created on first use, and Data
 * exposes the inherited dictionary as protobuf field 1.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class AstralTwinStorageData : StorageData<int, AstralTwinData> {
    private static AstralTwinStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, AstralTwinData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static AstralTwinStorageData Get
    {
        get { return _instance ?? (_instance = new AstralTwinStorageData()); }
    }
}
