/*
 * Table of LevelData keyed by int id, with one hash index whose key is each record's level field.
 * This gives rows a second key besides the id.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class LevelStorageData : StorageData<int, LevelData> {
    /// <summary>
    /// Value 0, and the constructor adds only this one index.
    /// </summary>
    public const int INDEX_BY_LEVEL = 0;

    private static LevelStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, LevelData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static LevelStorageData Get
    {
        get { return _instance ?? (_instance = new LevelStorageData()); }
    }

    public LevelStorageData()
    {
        AddIndex(new HashCallbackIndex<int, LevelData>((data, index) => data.level));
    }
}
