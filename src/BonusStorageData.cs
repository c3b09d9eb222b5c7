/*
 * Table of BonusData by int id behind one shared instance. Unlike most tables here, its Data
 * member is marked IsRequired, like the members of BonusData itself.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class BonusStorageData : StorageData<int, BonusData> {
    private static BonusStorageData _instance;

    [ProtoMember(1, IsRequired = true)]
    public Dictionary<int, BonusData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static BonusStorageData Get
    {
        get { return _instance ?? (_instance = new BonusStorageData()); }
    }
}
