using UnityEngine;
using ProtoBuf;
using System.Reflection;

/**
 * Статистика пользователя
 */
[ObfuscationAttribute(Exclude=true)]
[ProtoContract]
public sealed class UserStatsData
{
    /// <summary>
    /// просмотрено видео
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public int adsShown;

    /// <summary>
    /// пойманые покемоны
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public int pokemonsCaught;
    
    /// <summary>
    /// нападений тренера
    /// </summary>
    [ProtoMember(3, IsRequired = true)]
    public int trainersFight;

    /// <summary>
    /// пройдено метров
    /// </summary>
    [ProtoMember(4, IsRequired = true)]
    public int metersWalked;
    
    /// <summary>
    /// кол-во побед
    /// </summary>
    [ProtoMember(5, IsRequired = true)]
    public int fightsWin;

    /// <summary>
    /// количество попыток захватить покемона
    /// </summary>
    [ProtoMember(6, IsRequired = true)]
    public int tryPokemonsCaught;

    /// <summary>
    /// количество обученных покемонов
    /// </summary>
    [ProtoMember(7, IsRequired = true)]
    public int pokemonTrained;

    /// <summary>
    /// Первый раз показан экран поимки покемонов
    /// </summary>
    [ProtoMember(8, IsRequired = true)]
    public bool firstDeckShow;

    /// <summary>
    /// Первый раз показана карта из меню
    /// </summary>
    [ProtoMember(9, IsRequired = true)]
    public bool firstShowGameMap;

    /// <summary>
    /// Первый раз показан экран тренировки
    /// </summary>
    [ProtoMember(10, IsRequired = true)]
    public bool firstShowTraining;
}
