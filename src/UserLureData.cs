/*
 * Defines a placed lure record and a singleton table that stores these records by Id with no
 * index, so lookups go only through the Id key. A record holds the artikulId it came from, cTime,
 * and its latitude and longitude.
 */
using System.Collections.Generic;
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract(SkipConstructor = true)]
public sealed class UserLureData : UserLocalData
{
    [ProtoMember(1, IsRequired = true)]
    public override int Id { get; set; }

    [ProtoMember(2, IsRequired = true)]
    public int artikulId;

    [ProtoMember(3, IsRequired = true)]
    public double cTime;


    [ProtoMember(4, IsRequired = true)]
    public double latitude;


    [ProtoMember(5, IsRequired = true)]
    public double longitude;
}

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class UserLureStorageData : UserLocalStorageData<UserLureData>
{
    public static UserLureStorageData Get
    {
        get { return _instance ?? (_instance = new UserLureStorageData()); }
    }

    /// <summary>
    /// Setting Data swaps the record dictionary without rebuilding any index.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public Dictionary<int, UserLureData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    static UserLureStorageData _instance;
}
