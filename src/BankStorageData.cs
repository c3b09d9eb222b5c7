/*
 * The only table here keyed by string rather than int. It holds BankData in one lazily created
 * instance whose Data property is protobuf field 1.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class BankStorageData : StorageData<string, BankData> {
    private static BankStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<string, BankData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static BankStorageData Get
    {
        get { return _instance ?? (_instance = new BankStorageData()); }
    }
}
