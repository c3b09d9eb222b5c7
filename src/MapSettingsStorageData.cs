/*
 * Table of MapSettingsData by int id. MapStorageData.InitData looks up each map's mapDataSettingID
 * here, so this table needs its data before that call.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class MapSettingsStorageData : StorageData<int, MapSettingsData> {
    private static MapSettingsStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, MapSettingsData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static MapSettingsStorageData Get
    {
        get { return _instance ?? (_instance = new MapSettingsStorageData()); }
    }
}
