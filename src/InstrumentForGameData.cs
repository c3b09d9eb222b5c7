/*
 * Protobuf contract for a game instrument: an id field, an InstrumentForGameType and a durability.
 * All three are IsRequired, so default values are still serialized.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract()]
public class InstrumentForGameData {
    [ProtoMember(1, IsRequired = true)]
    public int id;

    [ProtoMember(2, IsRequired = true)]
    public InstrumentForGameType instrumentType
    {
        get;
        set;
    }

    [ProtoMember(3, IsRequired = true)]
    public int durability
    {
        get;
        set;
    }
}
