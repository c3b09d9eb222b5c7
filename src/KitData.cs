/*
 * Protobuf contract for a kit: an id, a bonusId, a price given as a moneyType and a moneyCount, an
 * order value and an isPremium flag, as fields 1 to 6.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract]
public class KitData {
    [ProtoMember(1)]
    public int id
    {
        get;
        set;
    }

    [ProtoMember(2)]
    public int bonusId
    {
        get;
        set;
    }

    [ProtoMember(3)]
    public MoneyType moneyType
    {
        get;
        set;
    }

    [ProtoMember(4)]
    public int moneyCount
    {
        get;
        set;
    }

    [ProtoMember(5)]
    public int order
    {
        get;
        set;
    }

    [ProtoMember(6)]
    public bool isPremium
    {
        get;
        set;
    }
}
