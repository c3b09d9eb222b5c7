/*
 * Protobuf contract for a map entry. It holds ids for its settings, mode settings, rewards and
 * bots, plus chest spawn groups and an NPC limit. The four members without ProtoMember are never
 * serialized, and MapStorageData.InitData fills them from those ids.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract]
public class MapData {
    public enum ModeType {
        CLASSIC_RACE = 0
    }


    [ProtoMember(1)] public int id;

    [ProtoMember(2)]
    public int mapDataSettingID;

    [ProtoMember(3)]
    public int modeDataSettingID;

    [ProtoMember(4)]
    public ModeType modeType;

    [ProtoMember(5)]
    public List<int> rewardIDs;

    [ProtoMember(6)]
    public List<int> botIDs;

    [ProtoMember(7)]
    public List<GroupChestSpawnPoint> groupsChestSpawnPoint;

    [ProtoMember(8)]
    public int limitNPCs;

    public MapSettingsData mapData;

    public ModeSettingsData modeSettings;
    public List<MapRewardData> mapRewards;
    public List<NPCData> botListData;
}
