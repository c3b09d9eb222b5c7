/*
 * Protobuf contract for an astral twin: an id, a title and an integer lifeTime, as fields 1 to 3.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract]
public class AstralTwinData {
    [ProtoMember(1)] public int id;

    [ProtoMember(2)]
    public string title
    {
        get;
        set;
    }

    [ProtoMember(3)] public int lifeTime;
}
