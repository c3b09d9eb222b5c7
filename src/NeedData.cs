using engine.db;

using UnityEngine;

using ProtoBuf;
using System.Reflection;

/// <summary>
/// This condition is not stored by itself. It is embedded in lists such as ShopData.needs and
/// SkillData.needs.
/// </summary>
[ObfuscationAttribute(Exclude=true)]
[ProtoContract]
public sealed class NeedData
{

    /** Тип условия */
    [ProtoMember(1)]
    public NeedTypes type {get; set;}

    /** Данные ниже заполняются при необходимости в зависимости от типа */
    
    /** Минимальный уровень для открытия */
    [ProtoMember(2)]
    public int levelMin {get; set;}

    /** Максимальный уровень для открытия (включительно) */
    [ProtoMember(3)]
    public int levelMax {get; set;}

    /** Дата начала доступности */
    [ProtoMember(4)]
    public double fromDateTime {get; set;}

    /** Дата окончания доступности */
    [ProtoMember(5)]
    public double toDateTime {get; set;}

    /** Время регистрации, после Х */
    [ProtoMember(6)]
    public double fromRegTime {get; set;}

    /** Время регистрации, до Х */
    [ProtoMember(7)]
    public double toRegTime {get; set;}

    /** Есть покупка или нет */
    [ProtoMember(8)]
    public bool payFlag {get; set;}

    /** Артикул предмета */
    [ProtoMember(9)]
    public int artikulId {get; set;}

    /** Кол-во предметов */
    [ProtoMember(10)]
    public int count {get; set;}

    /// <summary>
    /// Тип валюты
    /// </summary>
    [ProtoMember(11)]
    public MoneyType moneyType { get; set; }
}
