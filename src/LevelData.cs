/*
 * Protobuf contract for one level row: the level number, the experience needed for the next level,
 * a float HPonLevel and an isCapLevel flag.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract]
public class LevelData {
    [ProtoMember(1)]
    public int level
    {
        get;
        set;
    }

    [ProtoMember(2)]
    public int expToNextLevel
    {
        get;
        set;
    }

    [ProtoMember(3)]
    public float HPonLevel
    {
        get;
        set;
    }

    [ProtoMember(4)]
    public bool isCapLevel
    {
        get;
        set;
    }
}
