/*
 * Protobuf contract for a bait: id, title, image and chance. Every field is marked IsRequired, so
 * protobuf-net writes it even when it holds its default, such as a chance of 0.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract()]
public sealed class BaitData {
    [ProtoMember(1, IsRequired = true)]
    public int id
    {
        get;
        set;
    }

    [ProtoMember(2, IsRequired = true)]
    public string title
    {
        get;
        set;
    }

    [ProtoMember(3, IsRequired = true)]
    public string image
    {
        get;
        set;
    }

    [ProtoMember(4, IsRequired = true)]
    public int chance
    {
        get;
        set;
    }
}
