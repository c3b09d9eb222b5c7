/*
 * Protobuf contract for one artikul: id, type, title, description, a maxCount, a list of needs, a
 * skill dictionary and an image path, as fields 1 to 8. ArtikulStorageData also indexes these
 * records by artikulType.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract]
public class ArtikulData {
    [ProtoMember(1)]
    public int id
    {
        get;
        set;
    }

    [ProtoMember(2)]
    public ArtikulType artikulType
    {
        get;
        set;
    }

    [ProtoMember(3)]
    public string title
    {
        get;
        set;
    }

    [ProtoMember(4)]
    public string description
    {
        get;
        set;
    }

    [ProtoMember(5)]
    public int maxCount
    {
        get;
        set;
    }

    [ProtoMember(6)]
    public List<NeedData> needs
    {
        get;
        set;
    }

    /// <summary>
    /// The dictionary is keyed by SkillId, and protobuf-net writes it as repeated key and value
    /// pairs under field 7.
    /// </summary>
    [ProtoMember(7)]
    public Dictionary<SkillId, SkillData> skills
    {
        get;
        set;
    }

    [ProtoMember(8)]
    public string imagePath
    {
        get;
        set;
    }
}
