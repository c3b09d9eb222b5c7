/*
 * Protobuf contract for one league, with every field IsRequired. It holds the leagueNumber and a
 * needCups range. It also holds win and lose cup ranges, minimum and maximum levels for common,
 * rare and epic mons, and bonus ids for a pvp win and a map win. LeagueStorageData indexes these
 * records by leagueNumber and keeps the highest one.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract()]
public class LeagueData {
    [ProtoMember(1, IsRequired = true)]
    public int leagueNumber
    {
        get;
        set;
    }

    /// <summary>
    /// Each Min and Max pair, here and in the fields below, is stored as two separate ints. Nothing
    /// in this class keeps Min at or below Max.
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public int needCupsMin
    {
        get;
        set;
    }

    [ProtoMember(3, IsRequired = true)]
    public int needCupsMax
    {
        get;
        set;
    }

    [ProtoMember(4, IsRequired = true)]
    public int winCupsMin
    {
        get;
        set;
    }

    [ProtoMember(5, IsRequired = true)]
    public int winCupsMax
    {
        get;
        set;
    }

    [ProtoMember(6, IsRequired = true)]
    public int loseCupsMin
    {
        get;
        set;
    }

    [ProtoMember(7, IsRequired = true)]
    public int loseCupsMax
    {
        get;
        set;
    }

    [ProtoMember(8, IsRequired = true)]
    public int commonMonLevelMin
    {
        get;
        set;
    }

    [ProtoMember(9, IsRequired = true)]
    public int commonMonLevelMax
    {
        get;
        set;
    }

    [ProtoMember(10, IsRequired = true)]
    public int rareMonLevelMin
    {
        get;
        set;
    }

    [ProtoMember(11, IsRequired = true)]
    public int rareMonLevelMax
    {
        get;
        set;
    }

    [ProtoMember(12, IsRequired = true)]
    public int epicMonLevelMin
    {
        get;
        set;
    }

    [ProtoMember(13, IsRequired = true)]
    public int epicMonLevelMax
    {
        get;
        set;
    }

    [ProtoMember(14, IsRequired = true)]
    public int winPvpBonusId
    {
        get;
        set;
    }

    [ProtoMember(15, IsRequired = true)]
    public int winMapBonusId
    {
        get;
        set;
    }
}
