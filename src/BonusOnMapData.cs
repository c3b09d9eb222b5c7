/*
 * Protobuf contract for a bonus placed on the map: id, prefab name, a float lifeTime and an
 * artikulId.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract()]
public class BonusOnMapData {
    [ProtoMember(1)] public int id;

    [ProtoMember(2)] public string prefabName;

    [ProtoMember(3)] public float lifeTime;

    [ProtoMember(4)] public int artikulId;
}
