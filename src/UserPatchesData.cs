/*
 * Defines a record of one patchId and a singleton table that stores these records by Id. The table
 * also keeps a unique index by patchId.
 */
using System.Collections.Generic;
using System.Reflection;
using ProtoBuf;
using engine.data;

[Obfuscation(Exclude = true)]
[ProtoContract(SkipConstructor = true)]
public sealed class UserPatchesData : UserLocalData
{
    [ProtoMember(1, IsRequired = true)]
    public override int Id { get; set; }

    [ProtoMember(2, IsRequired = true)]
    public int patchId { get; set; }
}

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class UserPatchesStorageData : UserLocalStorageData<UserPatchesData>
{
    public static UserPatchesStorageData Get
    {
        get { return _instance ?? (_instance = new UserPatchesStorageData()); }
    }

    [ProtoMember(1, IsRequired = true)]
    public Dictionary<int, UserPatchesData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    static UserPatchesStorageData _instance;

    /// <summary>
    /// PathId is 0, the position of the only index the constructor adds, the unique one keyed by
    /// patchId.
    /// </summary>
    public enum Indexes
    {
        PathId
    }

    public UserPatchesStorageData()
    {
        AddIndex(new HashUniqueCallbackIndex<int, UserPatchesData>((data, index) => data.patchId));
    }
}
