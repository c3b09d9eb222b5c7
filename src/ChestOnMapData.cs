/*
 * Protobuf contract for a chest on the map: an id, a prefab name and a bonusId.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract()]
public class ChestOnMapData {
    [ProtoMember(1)] public int id;

    [ProtoMember(2)] public string prefabName;

    [ProtoMember(3)] public int bonusId;
}
