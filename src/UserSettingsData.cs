using System.Collections.Generic;

using UnityEngine;
using ProtoBuf;
using System.Reflection;

/**
 * Настройки пользователя
 */
[ObfuscationAttribute(Exclude=true)]
[ProtoContract]
public sealed class UserSettingsData
{
    /// <summary>
    /// Способ просмотра карты (фоткой или камерой)
    /// </summary>
    [ProtoMember(1)]
    public bool activeAR;

    /// <summary>
    /// первый спавн покемонов
    /// </summary>
    [ProtoMember(2)]
    public bool firstInitSpawn;

    /// <summary>
    /// уведомление о первом спавне покемонов
    /// </summary>
    [ProtoMember(3)]
    public bool notifInitSpawn;

    /// <summary>
    /// Набор выбраных покемонов
    /// </summary>
    [ProtoMember(4)]
    public List<int> savedPixelmonDeck;

    /// <summary>
    /// Включена ли музыка
    /// </summary>
    [ProtoMember(5)]
    public bool musicOn;

    /// <summary>
    /// Включены ли звуки
    /// </summary>
    [ProtoMember(6)]
    public bool soundOn;

    /// <summary>
    /// Счетчик скриншотов
    /// </summary>
    [ProtoMember(7)]
    public int screenshotCounter;

    /// <summary>
    /// Номер последней просмотренной версии магазина
    /// </summary>
    [ProtoMember(8)]
    public int shopSeenVersion;

    /// <summary>
    /// Расположение джойстика для совершения атаки
    /// </summary>
    [ProtoMember(9)]
    public JoisticPosition joistickPosition;
}
