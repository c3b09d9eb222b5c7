/*
 * Protobuf contract for a gold bar: a num, a durability range from durabilityMin to durabilityMax,
 * and a bonusId. Every field is IsRequired, so zeros are still written.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract()]
public sealed class GoldBarData {
    [ProtoMember(1, IsRequired = true)]
    public int num
    {
        get;
        set;
    }

    [ProtoMember(2, IsRequired = true)]
    public int durabilityMin
    {
        get;
        set;
    }

    [ProtoMember(3, IsRequired = true)]
    public int durabilityMax
    {
        get;
        set;
    }

    [ProtoMember(4, IsRequired = true)]
    public int bonusId
    {
        get;
        set;
    }
}
