// The library used the way the game uses it: a static table is loaded from protobuf bytes and
// read, and the player's tables are kept in a SQLite file under Application.persistentDataPath.
// Usage: dotnet run --project example [folder]
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using UnityEngine;
using engine.data;

/// <summary>
/// Seeds the static artikul table through a protobuf round trip, then binds five player tables to
/// one SQLite file, adds a profile and an item, reloads both and prints them.
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        // The first argument, if given, picks the data folder. CreateDirectory does nothing for a
        // folder that already exists, so a rerun reuses the same folder and its player.db.
        Application.persistentDataPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "gamedata-example");
        Directory.CreateDirectory(Application.persistentDataPath);

        // A loader reads the table's protobuf bytes into its type and hands it to the singleton.
        var table = new ArtikulStorageData();
        // Keys in Data match each record's id. Types 1, 1, 2 make the type index below find two
        // records for type 1.
        table.Data[1] = new ArtikulData { id = 1, artikulType = (ArtikulType)1, title = "Orb" };
        table.Data[2] = new ArtikulData { id = 2, artikulType = (ArtikulType)1, title = "Great orb" };
        table.Data[3] = new ArtikulData { id = 3, artikulType = (ArtikulType)2, title = "Potion" };
        var bytes = new MemoryStream();
        Serializer.Serialize(bytes, table);
        // Rewinding is needed: without it Deserialize would start at the end of the stream, where
        // nothing is left to read.
        bytes.Position = 0;
        // InitData receives the deserialized copy rather than table, so every read below sees what
        // survived the protobuf round trip.
        ArtikulStorageData.Get.InitData(Serializer.Deserialize<ArtikulStorageData>(bytes));

        Console.WriteLine("Artikul 2: " + ArtikulStorageData.Get.GetObjectByKey(2).title);
        // GetIndex returns a general index, so it is cast to the HashIndex type before searching;
        // Search((ArtikulType)1) holds artikuls 1 and 2, giving a count of 2.
        var byType = (HashIndex<ArtikulType, ArtikulData>)ArtikulStorageData.Get.GetIndex(ArtikulStorageData.INDEX_ARTIKUL_TYPE);
        Console.WriteLine("Artikuls of type 1: " + byType.Search((ArtikulType)1).Count);

        using (var connection = new SQLiteDBConnection())
        {
            connection.Open("player.db");

            // Each key becomes the table name. The storages are shared singletons, so the settings
            // made in the loop stay on them for the rest of the run.
            var tables = new Dictionary<string, IUserLocalStorageData>
            {
                { "user", UserStorageData.Get },
                { "lures", UserLureStorageData.Get },
                { "payments", UserPaymentsStorageData.Get },
                { "artikuls", UserArtikulStorageData.Get },
                { "patches", UserPatchesStorageData.Get },
            };
            // Name, connection and serializer must all be set before InitData; PlayerTablesTests
            // shows InitData with any one missing logs an error and loads nothing.
            foreach (var entry in tables)
            {
                entry.Value.TableName = entry.Key;
                entry.Value.SqlConnect = connection;
                entry.Value.Serializer = new ProtobufDataSerializer();
                entry.Value.InitData();
            }

            // Ids go on from the rows already stored, so reruns on the same folder add profiles:
            // on a fresh file profile.Id is 1 with 100 money, on the third run it is 3 with 300.
            var profile = UserStorageData.Get.NewObject();
            profile.user = new User { nick = "player" + profile.Id, level = 1 };
            profile.user.money[(MoneyType)1] = 100 * profile.Id;
            UserStorageData.Get.SaveObject(profile);

            var item = UserArtikulStorageData.Get.NewObject();
            // Keeps artikulId within 1..3, the ids in the static table: Id 1 gives 1, Id 3 gives
            // 3, Id 4 gives 1 + 3 % 3 = 1.
            item.artikulId = 1 + (item.Id - 1) % 3;
            item.amount = item.Id;
            UserArtikulStorageData.Get.SaveObject(item);

            // Reloading both tables from the file makes the prints show stored rows, including
            // those from earlier runs.
            UserStorageData.Get.InitData();
            UserArtikulStorageData.Get.InitData();

            foreach (var user in UserStorageData.Get.Data.Values)
                Console.WriteLine("Profile {0}: {1}, money {2}", user.Id, user.user.nick, user.user.money[(MoneyType)1]);

            // Each stored artikulId is looked up in the static table to print its title.
            foreach (var artikul in UserArtikulStorageData.Get.Data.Values)
                Console.WriteLine("Item {0}: {1} x{2}", artikul.Id, ArtikulStorageData.Get.GetObjectByKey(artikul.artikulId).title, artikul.amount);
        }
    }
}
