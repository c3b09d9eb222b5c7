using UnityEngine;
using ProtoBuf;
using System.Reflection;

/**
 * Данные, которые заносятся в слот пользоателя
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public sealed class UserSlotData
{
    /// <summary>
    /// Ид пользователькой RageOrb
    /// </summary>
    [ProtoMember(1)]
    public int userArtikulid;

    /// <summary>
    /// Артикул
    /// </summary>
    [ProtoMember(2)]
    public int artikulid;

    /// <summary>
    /// Если один пиксельмон, то определяем, выбран или нет
    /// </summary>
    [ProtoMember(3)]
    public bool isActive;

    /// <summary>
    /// Кол-во атак которое можно выполнить
    /// </summary>
    [ProtoMember(4)]
    public int ammoInClip;

    /// <summary>
    /// общее кол-во атак
    /// </summary>
    [ProtoMember(5)]
    public int totalAmmoCount;
}
