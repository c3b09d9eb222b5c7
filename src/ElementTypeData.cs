/*
 * Two protobuf contracts. ElementTypeData ties an id to an ElementType and a list of
 * CritElementType entries. Each entry names a crit element type with a critChance and a critValue.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract]
public class CritElementType {
    [ProtoMember(1)] public ElementType critElemetType;

    [ProtoMember(2)] public int critChance;

    [ProtoMember(3)] public int critValue;
}

[Obfuscation(Exclude = true)]
[ProtoContract]
public class ElementTypeData {
    [ProtoMember(1)] public int id;

    [ProtoMember(2)] public ElementType elementType;

    [ProtoMember(3)] public List<CritElementType> critElementList;
}
