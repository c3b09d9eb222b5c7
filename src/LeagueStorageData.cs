/*
 * Table of LeagueData keyed by int, with a HashUniqueCallbackIndex on leagueNumber. Its key
 * callback also records the highest league number it has seen.
 */
using System.Reflection;
using System.Collections.Generic;
using ProtoBuf;
using engine.data;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class LeagueStorageData : StorageData<int, LeagueData> {
    public const int INDEX_LEAGUE_NUMBER = 0;

    private static LeagueStorageData _instance;

    /// <summary>
    /// Starts at 0 and only grows, each time the index callback reads a record. With leagues 1, 2
    /// and 5 it ends at 5, and with only negative numbers it stays 0.
    /// </summary>
    public int maxLeague
    {
        get;
        private set;
    }

    [ProtoMember(1)]
    public Dictionary<int, LeagueData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static LeagueStorageData Get
    {
        get { return _instance ?? (_instance = new LeagueStorageData()); }
    }

    public LeagueStorageData()
    {
        AddIndex(new HashUniqueCallbackIndex<int, LeagueData>((data, index) =>
        {
            if (data.leagueNumber > maxLeague) maxLeague = data.leagueNumber;
            return data.leagueNumber;
        }));
    }
}
