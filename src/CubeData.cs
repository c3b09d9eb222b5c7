/*
 * Protobuf contract pairing an int id (field 1) with a prefabName string (field 2).
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract]
public class CubeData {
    [ProtoMember(1)]
    public int id;

    [ProtoMember(2)]
    public string prefabName
    {
        get;
        set;
    }
}
