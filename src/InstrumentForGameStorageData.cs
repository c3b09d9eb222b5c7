/*
 * Table of InstrumentForGameData keyed by int, held in one shared instance that Get creates on
 * first access. Data gets and sets the base class's _objects as protobuf field 1.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class InstrumentForGameStorageData : StorageData<int, InstrumentForGameData> {
    private static InstrumentForGameStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, InstrumentForGameData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static InstrumentForGameStorageData Get
    {
        get { return _instance ?? (_instance = new InstrumentForGameStorageData()); }
    }
}
