/*
 * Checks the player storages against a real SQLite file: records written through one instance must
 * come back through a new one, removals and changed keys must reach the indexes, and InitData must
 * load nothing without full setup. Open builds and loads a storage named after its type, and
 * KeepsRecords runs one save, remove, reload and clear cycle for any storage type, with a callback
 * that fills a record. The artikul table is loaded first, since player items are indexed by the
 * type of their artikul.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using engine.data;
using Xunit;

public class PlayerTablesTests
{
    /// <summary>
    /// The table is named after the storage type, so each storage type gets its own table in the
    /// shared file. All three settings InitData needs are set before the call.
    /// </summary>
    static S Open<S>(SQLiteDBConnection db) where S : IUserLocalStorageData, new()
    {
        var storage = new S { TableName = typeof(S).Name, SqlConnect = db, Serializer = new ProtobufDataSerializer() };
        storage.InitData();
        return storage;
    }

    static void LoadArtikuls()
    {
        var table = new ArtikulStorageData();
        // Integer division pairs the ids: ids 1 and 2 get type 1, ids 3 and 4 get type 2. The
        // index checks below rely on this split.
        for (int id = 1; id <= 4; id++)
            table.Data[id] = new ArtikulData { id = id, artikulType = (ArtikulType)((id + 1) / 2) };
        Support.Load(ArtikulStorageData.Get, table);
    }

    /// <summary>
    /// Saves three records, removes the second and saves the first again, then reads them back
    /// through another storage instance, and drops the table. Returns the first as read back.
    /// </summary>
    static T KeepsRecords<S, T>(Action<T, int> fill) where S : UserLocalStorageData<T>, new() where T : UserLocalData, new()
    {
        // The reader returns other instances than the writer held, so records are compared by
        // their protobuf bytes.
        var serializer = new ProtobufDataSerializer();
        using (var db = new SQLiteDBConnection())
        {
            db.Open("player.db");
            var writer = Open<S>(db);
            writer.BeginTransaction();
            Assert.True(db.IsInTransaction);
            // On a fresh table NewObject hands out ids 1, 2 and 3, which the key lookups further
            // down expect.
            var records = Enumerable.Range(1, 3).Select(n => writer.NewObject()).ToList();
            records.ForEach(record => { fill(record, record.Id); writer.SaveObject(record); });
            writer.RemoveObject(records[1].Id);
            // Refilling record 1 with 5 and saving again shows the last save replaces the first.
            // Fill callbacks that add to lists keep the entries made for 1 as well.
            fill(records[0], 5);
            writer.SaveObject(records[0]);
            writer.CommitTransaction();
            Assert.False(db.IsInTransaction);

            // A second instance on the same connection reads from the file, so these checks cover
            // what was stored, not the writer's memory.
            var reader = Open<S>(db);
            var first = reader.GetObjectByKey(1);
            Assert.Equal(serializer.Serialize(records[0]), serializer.Serialize(first));
            Assert.Null(reader.GetObjectByKey(2));
            Assert.Equal(serializer.Serialize(records[2]), serializer.Serialize(reader.GetObjectByKey(3)));
            // With ids 1 and 3 stored, the next id is 4: the removed id 2 is not handed out again.
            Assert.Equal(4, reader.NewObject().Id);

            reader.ClearTable();
            // After ClearTable a new instance finds nothing and starts again at id 1, so each
            // KeepsRecords call leaves no rows of S behind.
            var cleared = Open<S>(db);
            Assert.Null(cleared.GetObjectByKey(1));
            Assert.Equal(1, cleared.NewObject().Id);
            return first;
        }
    }

    [Fact]
    public void Each_player_table_keeps_its_records()
    {
        Support.NewDataFolder();
        LoadArtikuls();

        // The callback touches every nested part of UserData (dictionaries, lists, settings,
        // stats, tutorial), so a part that fails to round trip shows up in the checks below.
        var profile = KeepsRecords<UserStorageData, UserData>((u, n) =>
        {
            u.user = new User { nick = "player" + n, level = n };
            u.user.money[(MoneyType)1] = 10 * n;
            u.skillStorage[(SkillId)2] = new SkillData { intValSum = -n };
            u.slotStorage.Add(new UserSlotData { artikulid = n });
            u.settings.joistickPosition = (JoisticPosition)1;
            u.stats.fightsWin = n;
            u.activeLureStorage.Add(new UserLureData { Id = n, latitude = 1.5 });
            u.alreadySeenPixelmons.Add(n);
            u.tutorial.completeSteps.Add("step" + n);
        });
        // Values come from the second fill with n = 5: nick player5, money 10 × 5 = 50, intValSum
        // -5.
        Assert.Equal("player5", profile.user.nick);
        Assert.Equal(50, profile.user.money[(MoneyType)1]);
        Assert.Equal(-5, profile.skillStorage[(SkillId)2].intValSum);
        // Lists keep what both fills added, so slots hold artikul 1 and then 5, and the tutorial
        // holds step1 and then step5.
        Assert.Equal(new[] { 1, 5 }, profile.slotStorage.Select(s => s.artikulid));
        Assert.Equal((JoisticPosition)1, profile.settings.joistickPosition);
        Assert.Equal(5, profile.stats.fightsWin);
        Assert.Equal(1.5, profile.activeLureStorage[1].latitude);
        Assert.Equal(new[] { "step1", "step5" }, profile.tutorial.completeSteps);

        KeepsRecords<UserLureStorageData, UserLureData>((l, n) => { l.artikulId = n; l.longitude = n + 0.5; });
        KeepsRecords<UserPaymentsStorageData, UserPaymentsData>((p, n) => { p.transactionId = "t" + n; p.moneyType = (MoneyType)2; p.moneyAmount = n; });
        // n % 4 + 1 keeps ids among the loaded artikuls 1..4: n 1 gives 2, n 3 gives 4, n 5 gives
        // 2.
        KeepsRecords<UserArtikulStorageData, UserArtikul>((a, n) => { a.artikulId = n % 4 + 1; a.amount = n; a.hp = 10; });
        KeepsRecords<UserPatchesStorageData, UserPatchesData>((p, n) => p.patchId = n);
    }

    [Fact]
    public void Player_items_are_found_by_artikul_and_by_type()
    {
        Support.NewDataFolder();
        LoadArtikuls();
        using (var db = new SQLiteDBConnection())
        {
            db.Open("player.db");
            var written = Open<UserArtikulStorageData>(db);
            foreach (var artikulId in new[] { 1, 2, 3 })
            {
                var item = written.NewObject();
                item.artikulId = artikulId;
                written.SaveObject(item);
            }

            // A fresh instance builds its indexes from the rows loaded from the file, not from the
            // writer's memory.
            var items = Open<UserArtikulStorageData>(db);
            var byArtikul = (AbstractUniqueIndex<int, UserArtikul>)items.GetIndex((int)UserArtikulStorageData.Indexes.ArtikulId);
            var byType = (AbstractIndex<ArtikulType, UserArtikul>)items.GetIndex((int)UserArtikulStorageData.Indexes.ArtikulTypeType);
            Assert.Equal(3, byArtikul.Search(3).artikulId);
            // Artikuls 1 and 2 are type 1, so two of the three items are found under that type.
            Assert.Equal(2, byType.Search((ArtikulType)1).Count);

            // Removing through the storage also takes the item out of both indexes.
            items.RemoveObject(byArtikul.Search(1).Id);
            Assert.Null(byArtikul.Search(1));
            Assert.Equal(2, byType.Search((ArtikulType)1).Single().artikulId);

            // Moving the item from artikul 2 (type 1) to artikul 4 (type 2) and saving re-keys
            // both indexes: type 1 is left empty and type 2 holds the items for artikuls 3 and 4.
            var moved = byArtikul.Search(2);
            moved.artikulId = 4;
            items.SaveObject(moved);
            Assert.Null(byArtikul.Search(2));
            Assert.Same(moved, byArtikul.Search(4));
            Assert.Empty(byType.Search((ArtikulType)1));
            Assert.Equal(2, byType.Search((ArtikulType)2).Count);

            var patches = Open<UserPatchesStorageData>(db);
            var patch = patches.NewObject();
            patch.patchId = 7;
            patches.SaveObject(patch);
            // The patch index is read from a newly opened instance, so this also checks the index
            // is built from stored rows.
            var byPatch = (AbstractUniqueIndex<int, UserPatchesData>)Open<UserPatchesStorageData>(db).GetIndex((int)UserPatchesStorageData.Indexes.PathId);
            Assert.Equal(patch.Id, byPatch.Search(7).Id);
        }
    }

    [Fact]
    public void InitData_without_table_connection_or_serializer_logs_and_loads_nothing()
    {
        Support.NewDataFolder();
        using (var db = new SQLiteDBConnection())
        {
            db.Open("player.db");
            var saved = Open<UserPatchesStorageData>(db);
            saved.SaveObject(saved.NewObject());

            var name = typeof(UserPatchesStorageData).Name;
            var serializer = new ProtobufDataSerializer();
            // Each storage lacks exactly one of table name, connection or serializer.
            var storages = new[]
            {
                new UserPatchesStorageData { SqlConnect = db, Serializer = serializer },
                new UserPatchesStorageData { TableName = name, Serializer = serializer },
                new UserPatchesStorageData { TableName = name, SqlConnect = db },
            };
            foreach (var storage in storages)
            {
                // InitData logs "Error init data" rather than throwing, and record 1 saved above
                // stays unloaded.
                Assert.Contains("Error init data", Support.Errors(storage.InitData));
                Assert.Null(storage.GetObjectByKey(1));
            }
        }
    }
}
