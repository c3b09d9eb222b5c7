/*
 * Protobuf contract for one network record: an int id, a tag string and an isDisabled flag,
 * serialized as fields 1, 2 and 3.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract]
public class AppodealNetworkData {
    [ProtoMember(1)] public int id;

    [ProtoMember(2)]
    public string tag
    {
        get;
        set;
    }

    [ProtoMember(3)]
    public bool isDisabled
    {
        get;
        set;
    }
}
