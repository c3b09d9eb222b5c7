/*
 * Protobuf contract for a lure, as fields 1 to 9. It holds an id, a title, a lureBonusId, a
 * lifeTime, a lureRemoveDistance and a prefab name, a cooldown range from minCoolDown to
 * maxCoolDown, and maxMonAtLure.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract]
public class LureData {
    [ProtoMember(1)] public int id;

    [ProtoMember(2)]
    public string title
    {
        get;
        set;
    }

    [ProtoMember(3)] public int lureBonusId;

    [ProtoMember(4)] public int lifeTime;

    [ProtoMember(5)] public int lureRemoveDistance;

    [ProtoMember(6)] public string prefabName;

    [ProtoMember(7)] public int minCoolDown;

    [ProtoMember(8)] public int maxCoolDown;

    [ProtoMember(9)] public int maxMonAtLure;
}
