/*
 * Protobuf contract for one catch-chance modifier: an accurecy threshold, a chance value, a curved
 * flag and a text. GetChanceModifier compares accurecy across records that share the same curved
 * value.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract()]
public class CatchChanceModifierData {
    [ProtoMember(1, IsRequired = true)]
    public int id
    {
        get;
        set;
    }

    [ProtoMember(2, IsRequired = true)]
    public int accurecy
    {
        get;
        set;
    }

    [ProtoMember(3, IsRequired = true)]
    public int chance
    {
        get;
        set;
    }

    [ProtoMember(4, IsRequired = true)]
    public bool curved
    {
        get;
        set;
    }

    [ProtoMember(5, IsRequired = true)]
    public string text
    {
        get;
        set;
    }
}
