/*
 * Protobuf contract for one bank entry: a string key, a title, an int sortNum, and an amount given
 * as a moneyType plus a moneyCount, as fields 1 to 5.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract]
public class BankData {
    [ProtoMember(1)]
    public string key
    {
        get;
        set;
    }

    [ProtoMember(2)]
    public string title
    {
        get;
        set;
    }

    [ProtoMember(3)]
    public int sortNum
    {
        get;
        set;
    }

    [ProtoMember(4)]
    public MoneyType moneyType
    {
        get;
        set;
    }

    [ProtoMember(5)]
    public int moneyCount
    {
        get;
        set;
    }
}
