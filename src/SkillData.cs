using System.Collections.Generic;

using engine.db;

using UnityEngine;

using ProtoBuf;
using System.Reflection;

/// <summary>
/// This record has no storage of its own and is embedded in other records.
/// </summary>
[ObfuscationAttribute(Exclude=true)]
[ProtoContract]
public sealed class SkillData
{
    /** Складываемое целочисленное значение */
    [ProtoMember(1, DataFormat = DataFormat.ZigZag)]
    public int intValSum {get; set;}

    /** Умножаемое целочисленное значение */
    [ProtoMember(2, DataFormat = DataFormat.ZigZag)]
    public int intValMult {get; set;}

    /** Складываемое вещественное значение */
    [ProtoMember(3)]
    public float floatValSum {get; set;}

    /** Умножаемое вещественное значение */
    [ProtoMember(4)]
    public float floatValMult {get; set;}

    /** Строковое значение */
    [ProtoMember(5)]
    public string strVal {get; set;}

    /** Условие покупки */
    [ProtoMember(6)]
    public List<NeedData> needs {get; set;}

    /** Заголовок предложения в разделе */
    [ProtoMember(7)]
    public string title {get; set;}
}
