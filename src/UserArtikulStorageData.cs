/*
 * Defines the stored record for an owned artikul and the singleton table that keeps these records
 * by Id. The table's constructor files each record into two indexes: a unique index by artikulId,
 * and a grouping index by the artikulType that ArtikulStorageData holds for that artikulId.
 */
using System.Collections.Generic;
using System.Reflection;
using ProtoBuf;
using engine.data;

[Obfuscation(Exclude = true)]
[ProtoContract(SkipConstructor = true)]
public sealed class UserArtikul : UserLocalData
{
    [ProtoMember(1, IsRequired = true)]
    public override int Id { get; set; }

    [ProtoMember(2, IsRequired = true)]
    public int       artikulId;

    [ProtoMember(3, IsRequired = true)]
    public int       amount;

    [ProtoMember(4, IsRequired = true)]
    public double    cTime;

    [ProtoMember(5, IsRequired = true)]
    public bool      used;
    
    /// <summary>
    /// SkipConstructor means protobuf-net skips field initializers on read, so the defaults level 1
    /// and hp -1 apply only to objects built with new.
    /// </summary>
    [ProtoMember(6, IsRequired = true)] 
    public int level = 1;
    
    [ProtoMember(7, IsRequired = true)] 
    public int hp = -1;

    [ProtoMember(8, IsRequired = true)]
    public bool      isNew;
}

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class UserArtikulStorageData : UserLocalStorageData<UserArtikul>
{
    public static UserArtikulStorageData Get
    {
        get { return _instance ?? (_instance = new UserArtikulStorageData()); }
    }

    [ProtoMember(1, IsRequired = true)]
    public Dictionary<int, UserArtikul> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    static UserArtikulStorageData _instance;

    /// <summary>
    /// Values match the order in which the constructor calls AddIndex, so they serve as GetIndex
    /// positions: ArtikulId is 0 and ArtikulTypeType is 1.
    /// </summary>
    public enum Indexes
    {
        ArtikulId,
        ArtikulTypeType
    }
    
    public UserArtikulStorageData()
    {
        AddIndex(new HashUniqueCallbackIndex<int, UserArtikul>((data, index) => data.artikulId));
        AddIndex(new HashCallbackIndex<ArtikulType, UserArtikul>((data, index) => ArtikulStorageData.Get.GetObjectByKey(data.artikulId).artikulType));
    }
}
