/*
 * Defines the per-user record and a singleton table that stores these records by Id without any
 * index. The record bundles the user, skills, slots, settings, stats, active lures, seen pixelmons
 * and tutorial state. The table is the sealed UserStorageData in the global namespace, which is
 * distinct from the generic engine.data base class of the same name.
 */
using System.Collections.Generic;
using System.Reflection;
using engine.data;
using ProtoBuf;


[Obfuscation(Exclude = true)]
[ProtoContract(SkipConstructor = true)]
public sealed class UserData : UserLocalData
{
    [ProtoMember(1, IsRequired = true)]
    public override int Id { get; set; }

    [ProtoMember(2, IsRequired = true)]
    public User user;
    
    /// <summary>
    /// These initializers run only for objects made with new; because of SkipConstructor,
    /// protobuf-net skips them when it reads a record.
    /// </summary>
    [ProtoMember(3, IsRequired = true)]
    public Dictionary<SkillId, SkillData> skillStorage = new Dictionary<SkillId, SkillData>();

    [ProtoMember(4, IsRequired = true)]
    public List<UserSlotData> slotStorage = new List<UserSlotData>();

    [ProtoMember(5, IsRequired = true)]
    public UserSettingsData settings = new UserSettingsData();

    [ProtoMember(6, IsRequired = true)]
    public UserStatsData stats = new UserStatsData();

    [ProtoMember(7, IsRequired = true)]
    public List<UserLureData> activeLureStorage = new List<UserLureData>();

    [ProtoMember(8, IsRequired = true)]
    public List<int> alreadySeenPixelmons = new List<int>();

    [ProtoMember(9, IsRequired = true)]
    public UserTutorialData tutorial = new UserTutorialData();

    /// <summary>
    /// The cached skill maps carry no ProtoMember, so they are never saved, and they stay null
    /// until InitCacheSkills runs.
    /// </summary>
    public Dictionary<SkillId, SkillData> CachedSkills { get; private set; }
    public Dictionary<SkillId, SkillData> CachedSkillsTemp { get; private set; }

    public void InitCacheSkills()
    {
        CachedSkills = new Dictionary<SkillId, SkillData>();
        CachedSkillsTemp = new Dictionary<SkillId, SkillData>();
    }
}

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class UserStorageData : UserLocalStorageData<UserData>
{
    public static UserStorageData Get
    {
        get { return _instance ?? (_instance = new UserStorageData()); }
    }

    [ProtoMember(1, IsRequired = true)]
    public Dictionary<int, UserData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    private static UserStorageData _instance;
}
