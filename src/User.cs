using System.Collections.Generic;

using UnityEngine;
using ProtoBuf;
using System.Reflection;

/**
 * Профиль игрока
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public sealed class User
{
    /// <summary>
    /// Ник игрока
    /// </summary>
    [ProtoMember(1)]
    public string nick;

    /// <summary>
    /// Время регистрации в игре
    /// </summary>
    [ProtoMember(2)]
    public double timeRegistered;

    /// <summary>
    /// Уровень игрока
    /// </summary>
    [ProtoMember(3)]
    public int level;

    /// <summary>
    /// Текущий опыт игрока
    /// </summary>
    [ProtoMember(4)]
    public int exp;

    /// <summary>
    /// Процент до повышения уровня
    /// </summary>
    [ProtoMember(5)]
    public float expPersent;

    /// <summary>
    /// Деньги
    /// </summary>
    [ProtoMember(6)]
    public Dictionary<MoneyType, int> money = new Dictionary<MoneyType, int>();

    /// <summary>
    /// Платящий пользователь
    /// </summary>
    [ProtoMember(7)]
    public bool isPayment;

    /// <summary>
    /// Кубки пользователя в PVP
    /// </summary>
    [ProtoMember(8)]
    public int cups;

    /// <summary>
    /// Лига пользователя номер в PVP
    /// </summary>
    [ProtoMember(9)]
    public int league;

    /// <summary>
    /// Блокировка пользователя
    /// </summary>
    [ProtoMember(10)]
    public bool blocked;
}
