/*
 * Protobuf contract for a bonus: id, title, an amount range from minAmount to maxAmount, a list of
 * needs and a list of BonusItemData entries. Every field is marked IsRequired.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract()]
public sealed class BonusData {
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
    public int minAmount
    {
        get;
        set;
    }

    [ProtoMember(4, IsRequired = true)]
    public int maxAmount
    {
        get;
        set;
    }

    /// <summary>
    /// protobuf-net leaves a list null when it reads no elements, so needs and items may be null
    /// after loading.
    /// </summary>
    [ProtoMember(5, IsRequired = true)]
    public List<NeedData> needs
    {
        get;
        set;
    }

    [ProtoMember(6, IsRequired = true)]
    public List<BonusItemData> items
    {
        get;
        set;
    }
}
