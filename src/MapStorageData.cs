/*
 * Table of MapData by int id. After loading, it links each map to its settings, mode settings,
 * rewards and bots by looking up the stored ids in four other tables.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class MapStorageData : StorageData<int, MapData> {
    private static MapStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, MapData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static MapStorageData Get
    {
        get { return _instance ?? (_instance = new MapStorageData()); }
    }

    /// <summary>
    /// Resolves each map's parts from the tables loaded before it.
    /// </summary>
    public override void InitData()
    {
        // The base step runs first, and the loop below then reads _objects as it stands.
        base.InitData();

        foreach (var map in _objects.Values)
        {
            map.mapData      = MapSettingsStorageData.Get.GetObjectByKey(map.mapDataSettingID);
            map.modeSettings = ModeSettingsStorageData.Get.GetObjectByKey(map.modeDataSettingID);
            // Resolve keeps list order and length. For example, rewardIDs of [3, 7] yields the
            // results of GetObjectByKey(3) and GetObjectByKey(7), in that order.
            map.mapRewards   = Resolve(map.rewardIDs, MapRewardStorageData.Get);
            map.botListData  = Resolve(map.botIDs, NPCDataStorageData.Get);
        }
    }

    // protobuf leaves an empty id list null.
    private static List<V> Resolve<V>(List<int> ids, StorageData<int, V> storage) where V : class
    {
        // A null id list gives a fresh empty list, so mapRewards and botListData are never null
        // after InitData.
        return ids == null ? new List<V>() : ids.ConvertAll(storage.GetObjectByKey);
    }
}
