/*
 * Checks the static tables, each filled from protobuf bytes into a storage and read back. The
 * theory finds every table type by reflection and runs the same round trip on it, while the facts
 * cover nested records, the replacing of old data on each load, the lookups particular to some
 * tables, and the hash indexes on their own. Support.Load hands a table to a storage and returns
 * that storage, so later loads into the same singleton can be seen through the earlier reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoBuf;
using engine.data;
using Xunit;

public class StaticTablesTests
{
    static ArtikulData Artikul(int id, int type)
    {
        return new ArtikulData { id = id, artikulType = (ArtikulType)type, title = "artikul " + id };
    }

    /// <summary>
    /// Takes every non-generic type whose direct base is a closed StorageData&lt;,&gt;, so a new
    /// table type is covered without being listed here.
    /// </summary>
    public static IEnumerable<object[]> Tables()
    {
        return typeof(ArtikulStorageData).Assembly.GetTypes()
            .Where(t => !t.ContainsGenericParameters && t.BaseType?.IsGenericType == true && t.BaseType.GetGenericTypeDefinition() == typeof(StorageData<,>))
            .Select(t => new object[] { t.Name });
    }

    [Theory, MemberData(nameof(Tables))]
    public void Every_table_loads_into_its_singleton_and_reads_back_by_key(string name)
    {
        var type = typeof(ArtikulStorageData).Assembly.GetType(name);
        var types = type.BaseType.GetGenericArguments();
        // Keys are taken to be string or int: string keys use "key" and "absent", all others the
        // ints 7 and 8.
        object key = types[0] == typeof(string) ? (object)"key" : 7;
        object absent = types[0] == typeof(string) ? (object)"absent" : 8;

        var table = Activator.CreateInstance(type);
        var record = Activator.CreateInstance(types[1]);
        ((IDictionary)type.GetProperty("Data").GetValue(table))[key] = record;
        var bytes = new MemoryStream();
        // NonGeneric serialization is used because the table's type is only known as a Type
        // object.
        Serializer.NonGeneric.Serialize(bytes, table);
        bytes.Position = 0;

        // The static Get property yields the shared instance, the one that InitData loads.
        var singleton = (IStorageData)type.GetProperty("Get").GetValue(null);
        singleton.InitData(Serializer.NonGeneric.Deserialize(type, bytes));

        var getObjectByKey = type.GetMethod("GetObjectByKey");
        Assert.IsType(types[1], getObjectByKey.Invoke(singleton, new[] { key }));
        // Key 8 was never added, so the lookup must give null rather than throw.
        Assert.Null(getObjectByKey.Invoke(singleton, new[] { absent }));
    }

    [Fact]
    public void Nested_records_survive_the_load()
    {
        var bonuses = Support.Load(BonusStorageData.Get, new BonusStorageData { Data = { [5] = new BonusData {
            id = 5,
            needs = new List<NeedData> { new NeedData { type = (NeedTypes)3, levelMin = 2 } },
            items = new List<BonusItemData> { new BonusItemData { type = (BonusItemType)2, bonusId = 9, needs = new List<NeedData> { new NeedData { artikulId = 4 } } } } } } });
        var artikuls = Support.Load(ArtikulStorageData.Get, new ArtikulStorageData { Data = { [1] = new ArtikulData {
            skills = new Dictionary<SkillId, SkillData> { [(SkillId)6] = new SkillData { intValSum = -3, needs = new List<NeedData> { new NeedData { count = 2 } } } } } } });
        var pixelmons = Support.Load(PixelMonStorageData.Get, new PixelMonStorageData { Data = { [2] = new PixelMonData {
            levels = { new PixelmonLevelData { level = 1 }, new PixelmonLevelData { level = 2, typeAbility = (PixelmonAbility)4 } } } } });

        var bonus = bonuses.GetObjectByKey(5);
        Assert.Equal((NeedTypes)3, bonus.needs.Single().type);
        Assert.Equal(2, bonus.needs.Single().levelMin);
        Assert.Equal((BonusItemType)2, bonus.items.Single().type);
        Assert.Equal(4, bonus.items.Single().needs.Single().artikulId);
        var skill = artikuls.GetObjectByKey(1).skills[(SkillId)6];
        Assert.Equal(-3, skill.intValSum);
        Assert.Equal(2, skill.needs.Single().count);
        Assert.Equal(new[] { 1, 2 }, pixelmons.GetObjectByKey(2).levels.Select(l => l.level));
        Assert.Equal((PixelmonAbility)4, pixelmons.GetObjectByKey(2).levels[1].typeAbility);
    }

    [Fact]
    public void Artikuls_are_found_by_type_and_a_new_load_replaces_the_old()
    {
        var table = Support.Load(ArtikulStorageData.Get, new ArtikulStorageData { Data = { [1] = Artikul(1, 1), [2] = Artikul(2, 2), [3] = Artikul(3, 1) } });
        var byType = (AbstractIndex<ArtikulType, ArtikulData>)table.GetIndex(ArtikulStorageData.INDEX_ARTIKUL_TYPE);

        Assert.Equal(new[] { 1, 3 }, byType.Search((ArtikulType)1).Select(a => a.id).OrderBy(id => id));
        Assert.Empty(byType.Search((ArtikulType)9));

        // A second load into the same singleton drops record 1 and its index entries, so only
        // artikul 4 remains under type 1 and type 2 is empty.
        Support.Load(ArtikulStorageData.Get, new ArtikulStorageData { Data = { [4] = Artikul(4, 1) } });
        Assert.Null(table.GetObjectByKey(1));
        Assert.Equal(4, byType.Search((ArtikulType)1).Single().id);
        Assert.Empty(byType.Search((ArtikulType)2));

        // Clear empties both the records and the type index.
        table.Clear();
        Assert.Null(table.GetObjectByKey(4));
        Assert.Empty(byType.Search((ArtikulType)1));
    }

    [Fact]
    public void Leagues_are_found_by_number_and_set_maxLeague()
    {
        // A new instance is loaded instead of the singleton. maxLeague is the highest
        // leagueNumber: keys 10, 11, 12 carry 1, 3, 2, so it is 3.
        var table = Support.Load(new LeagueStorageData(), new LeagueStorageData { Data = {
            [10] = new LeagueData { leagueNumber = 1 }, [11] = new LeagueData { leagueNumber = 3 }, [12] = new LeagueData { leagueNumber = 2, needCupsMin = 50 } } });
        var byNumber = (AbstractUniqueIndex<int, LeagueData>)table.GetIndex(LeagueStorageData.INDEX_LEAGUE_NUMBER);

        Assert.Equal(50, byNumber.Search(2).needCupsMin);
        Assert.Null(byNumber.Search(4));
        Assert.Equal(3, table.maxLeague);
    }

    [Fact]
    public void The_catch_chance_modifier_is_the_nearest_row_at_or_above_with_the_same_flag()
    {
        var rows = new CatchChanceModifierStorageData { Data = {
            [1] = new CatchChanceModifierData { id = 1, accurecy = 90 },
            [2] = new CatchChanceModifierData { id = 2, accurecy = 30 },
            [3] = new CatchChanceModifierData { id = 3, accurecy = 60 },
            [4] = new CatchChanceModifierData { id = 4, accurecy = 50, curved = true } } };
        var table = Support.Load(CatchChanceModifierStorageData.Get, rows);

        // Picks the smallest accurecy at or above the given value among rows with the same curved
        // flag: 60 finds id 3 exactly, 45 unflagged finds 60 (id 3) rather than 90, 45 curved
        // finds 50 (id 4), and 91 is above every row, giving null.
        Assert.Equal(3, table.GetChanceModifier(60, false).id);
        Assert.Equal(3, table.GetChanceModifier(45, false).id);
        Assert.Equal(4, table.GetChanceModifier(45, true).id);
        Assert.Null(table.GetChanceModifier(91, false));

        // Removing the only curved row and reloading leaves no curved candidate, so any curved
        // lookup gives null.
        rows.Data.Remove(4);
        Support.Load(CatchChanceModifierStorageData.Get, rows);
        Assert.Null(table.GetChanceModifier(10, true));
    }

    [Fact]
    public void Maps_are_loaded_with_their_parts_resolved()
    {
        // The settings, mode, reward and NPC tables are loaded before the maps, whose ids refer to
        // them.
        Support.Load(MapSettingsStorageData.Get, new MapSettingsStorageData { Data = { [1] = new MapSettingsData { sceneName = "forest" } } });
        Support.Load(ModeSettingsStorageData.Get, new ModeSettingsStorageData { Data = { [2] = new ModeSettingsData { limitPlayers = 4 } } });
        Support.Load(MapRewardStorageData.Get, new MapRewardStorageData { Data = { [3] = new MapRewardData { bonusId = 30 }, [4] = new MapRewardData { bonusId = 40 } } });
        Support.Load(NPCDataStorageData.Get, new NPCDataStorageData { Data = { [5] = new NPCData { id = 5 } } });
        var maps = Support.Load(MapStorageData.Get, new MapStorageData { Data = {
            [1] = new MapData { mapDataSettingID = 1, modeDataSettingID = 2, rewardIDs = new List<int> { 4, 3 }, botIDs = new List<int> { 5 } },
            [2] = new MapData { mapDataSettingID = 1 } } });

        var map = maps.GetObjectByKey(1);
        Assert.Equal("forest", map.mapData.sceneName);
        Assert.Equal(4, map.modeSettings.limitPlayers);
        // Rewards follow the order of rewardIDs, 4 then 3, giving bonusIds 40 then 30.
        Assert.Equal(new[] { 40, 30 }, map.mapRewards.Select(r => r.bonusId));
        Assert.Equal(5, map.botListData.Single().id);
        // A map with no reward or bot ids gets empty lists rather than null.
        Assert.Empty(maps.GetObjectByKey(2).mapRewards);
        Assert.Empty(maps.GetObjectByKey(2).botListData);
    }

    [Fact]
    public void A_changed_record_moves_to_its_new_key()
    {
        // An index taken from a fresh storage is used on its own, without loading any records.
        var byType = (HashIndex<ArtikulType, ArtikulData>)new ArtikulStorageData().GetIndex(ArtikulStorageData.INDEX_ARTIKUL_TYPE);
        var orb = Artikul(1, 1);
        byType.AddObject(orb);

        orb.artikulType = (ArtikulType)2;
        byType.Update(orb);
        // A second Update with the key unchanged leaves the single entry under type 2, with no
        // duplicate.
        byType.Update(orb);
        Assert.Same(orb, byType.Search((ArtikulType)2).Single());
        Assert.Empty(byType.Search((ArtikulType)1));

        orb.artikulType = (ArtikulType)3;
        byType.UpdateObject(orb);
        Assert.Same(orb, byType.Search((ArtikulType)3).Single());
        Assert.Empty(byType.Search((ArtikulType)2));

        // The type is changed before RemoveObject, yet the entry under type 3 goes, so removal
        // uses the key the object was stored under, not its current one.
        orb.artikulType = (ArtikulType)4;
        byType.RemoveObject(orb);
        Assert.Empty(byType.Search((ArtikulType)3));

        byType.AddObject(orb);
        byType.Clear();
        Assert.Empty(byType.Search((ArtikulType)4));
    }

    [Fact]
    public void The_unique_index_holds_the_latest_object_per_key()
    {
        var byNumber = (HashUniqueCallbackIndex<int, LeagueData>)new LeagueStorageData().GetIndex(LeagueStorageData.INDEX_LEAGUE_NUMBER);
        var first = new LeagueData { leagueNumber = 1 };
        var second = new LeagueData { leagueNumber = 1 };
        byNumber.AddObject(first);
        // Two objects share key 1, and the one added last is held.
        byNumber.AddObject(second);
        Assert.Same(second, byNumber.Search(1));

        // Removing first, which is no longer held under key 1, does not evict second.
        byNumber.RemoveObject(first);
        Assert.Same(second, byNumber.Search(1));

        second.leagueNumber = 2;
        byNumber.UpdateObject(second);
        Assert.Same(second, byNumber.Search(2));
        Assert.Null(byNumber.Search(1));

        // As with the hash index, removal finds the object by the key it was stored under, 2, not
        // by its changed value 3.
        second.leagueNumber = 3;
        byNumber.RemoveObject(second);
        Assert.Null(byNumber.Search(2));

        byNumber.AddObject(first);
        byNumber.Clear();
        Assert.Null(byNumber.Search(1));
    }

    [Fact]
    public void Objects_under_the_exclusion_key_stay_out_of_the_index()
    {
        var artikuls = new ArtikulStorageData { Data = { [1] = Artikul(1, 1), [2] = Artikul(2, 2) } };
        var byType = (HashIndex<ArtikulType, ArtikulData>)artikuls.GetIndex(ArtikulStorageData.INDEX_ARTIKUL_TYPE);
        // The exclusion is applied when InitData rebuilds the index, so artikul 2, of type 2, is
        // left out.
        byType.hasExclusion = true;
        byType.exclusion = (ArtikulType)2;
        artikuls.InitData();
        Assert.Single(byType.Search((ArtikulType)1));
        Assert.Empty(byType.Search((ArtikulType)2));

        var leagues = new LeagueStorageData { Data = { [1] = new LeagueData { leagueNumber = 0 } } };
        var byNumber = (HashUniqueCallbackIndex<int, LeagueData>)leagues.GetIndex(LeagueStorageData.INDEX_LEAGUE_NUMBER);
        // An exclusion value alone does nothing: league 0 is still indexed until hasExclusion is
        // set and the data is loaded again.
        byNumber.exclusion = 0;
        leagues.InitData();
        Assert.NotNull(byNumber.Search(0));

        byNumber.hasExclusion = true;
        leagues.InitData();
        Assert.Null(byNumber.Search(0));
    }
}
