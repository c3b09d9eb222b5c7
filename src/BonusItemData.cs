/*
 * Protobuf contract for one entry inside a bonus. It holds a BonusItemType and target fields for
 * an artikulId, a moneyType, a bonusId and a skillId. It also has a range from minAmount to
 * maxAmount, a weight, a prob value and its own list of needs. All ten fields are IsRequired, so
 * an id, amount or weight of 0 is still written when serializing.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract()]
public sealed class BonusItemData {
    [ProtoMember(1, IsRequired = true)]
    public BonusItemType type
    {
        get;
        set;
    }

    [ProtoMember(2, IsRequired = true)]
    public int artikulId
    {
        get;
        set;
    }

    [ProtoMember(3, IsRequired = true)]
    public MoneyType moneyType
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

    [ProtoMember(5, IsRequired = true)]
    public int skillId
    {
        get;
        set;
    }

    [ProtoMember(6, IsRequired = true)]
    public int minAmount
    {
        get;
        set;
    }

    [ProtoMember(7, IsRequired = true)]
    public int maxAmount
    {
        get;
        set;
    }

    [ProtoMember(8, IsRequired = true)]
    public int weight
    {
        get;
        set;
    }

    [ProtoMember(9, IsRequired = true)]
    public int prob
    {
        get;
        set;
    }

    [ProtoMember(10, IsRequired = true)]
    public List<NeedData> needs
    {
        get;
        set;
    }
}
