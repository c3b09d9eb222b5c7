/*
 * Table of ArtikulData keyed by int id. It adds one hash index whose key for each record is its
 * artikulType, and the key callback ignores its second argument.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class ArtikulStorageData : StorageData<int, ArtikulData> {
    /// <summary>
    /// Value 0, and the constructor adds exactly one index, keyed by ArtikulType.
    /// </summary>
    public const int INDEX_ARTIKUL_TYPE = 0;

    private static ArtikulStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, ArtikulData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static ArtikulStorageData Get
    {
        get { return _instance ?? (_instance = new ArtikulStorageData()); }
    }

    public ArtikulStorageData()
    {
        AddIndex(new HashCallbackIndex<ArtikulType, ArtikulData>((data, index) => data.artikulType));
    }
}
