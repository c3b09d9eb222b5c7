using UnityEngine;
using System.Collections.Generic;
using engine.db;
using engine.data;
using ProtoBuf;
using System.Reflection;

/// <summary>
/// All members are required, so zero IDs are still written and read back as zero rather than being
/// absent.
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class SettingsData
{
    /// <summary>
    /// ID бонуса для новых пользователей
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public int StartBonusID;

    /// <summary>
    /// ID бонуса за появление покемонов
    /// </summary>
    [ProtoMember(2, IsRequired = true)]
    public int SpawnMonsBonusID;

    /// <summary>
    /// Кол-во кубиков для получения бесплатного Rage Cube при просмотре видео
    /// </summary>
    [ProtoMember(3, IsRequired = true)]
    public int CubesCntForAds;

    /// <summary>
    /// ID бонуса за захват покемонов, которые сходили с карты
    /// </summary>
    [ProtoMember(4, IsRequired = true)]
    public int BotPixelMonBonusID;

    /// <summary>
    /// ID бонуса за встречу с тренером
    /// </summary>
    [ProtoMember(5, IsRequired = true)]
    public int TrainerBonusID;

    /// <summary>
    /// ID бонуса за бой с тренером
    /// </summary>
    [ProtoMember(6, IsRequired = true)]
    public int FightBonusID;

    /// <summary>
    /// ID малого бонуса за появление покемонов
    /// </summary>
    [ProtoMember(7, IsRequired = true)]
    public int SpawnMonsSmallBonusID;

    /// <summary>
    /// ID малого бонуса за встречу с тренером
    /// </summary>
    [ProtoMember(8, IsRequired = true)]
    public int TrainerSmallBonusID;

    /// <summary>
    /// Кол-во кубиков за рекламную точку
    /// </summary>
    [ProtoMember(9, IsRequired = true)]
    public int CubesCntForAdPoint;

    /// <summary>
    /// ID бонуса за появление покемонов (мусорный)
    /// </summary>
    [ProtoMember(10, IsRequired = true)]
    public int SpawnMonsTrashBonusID;

    /// <summary>
    /// ID бонуса за первое появление покемонов
    /// </summary>
    [ProtoMember(11, IsRequired = true)]
    public int FirstSpawnMonsBonusID;

    /// <summary>
    /// Кол-во покемонов
    /// </summary>
    [ProtoMember(12, IsRequired = true)]
    public int PixelmonsCnt;

    /// <summary>
    /// ID бонуса при просмотре рекламы приманки (lure)
    /// </summary>
    [ProtoMember(13, IsRequired = true)]
    public int LureBonusForADS;

    /// <summary>
    /// ID бонуса при просмотре рекламы магазина
    /// </summary>
    [ProtoMember(14, IsRequired = true)]
    public int ShopBonusForADS;

    /// <summary>
    /// ID бонуса при просмотре рекламы банка
    /// </summary>
    [ProtoMember(15, IsRequired = true)]
    public int BankBonusForADS;

    /// <summary>
    /// Tags 16–24 extend the record. New members need a fresh tag, never a reused one.
    /// </summary>
    [ProtoMember(16, IsRequired = true)]
    public int FirstCatchPokemonByType;

    [ProtoMember(17, IsRequired = true)]
    public int OtherCatchPokemonByType;

    [ProtoMember(18, IsRequired = true)]
    public int WinCountInPVP;

    [ProtoMember(19, IsRequired = true)]
    public int StartBonusSkinsID;

    [ProtoMember(20, IsRequired = true)]
    public int CommonBonusForADS;

    /// <summary>
    /// Compared against UserSettingsData.shopSeenVersion to tell the shop has changed since the
    /// player last looked.
    /// </summary>
    [ProtoMember(21, IsRequired = true)]
    public int ShopVersion;

    [ProtoMember(22, IsRequired = true)]
    public int StartBonusConsumeAstralDoubleID;

    [ProtoMember(23, IsRequired = true)]
    public int GamesBonusID;

    [ProtoMember(24, IsRequired = true)]
    public int GamesSmallBonusID;
}

/**
 * Хранилище для SettingsData
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class PlayerParamsSettingsStorageData : StorageData<int, SettingsData>
{
    static PlayerParamsSettingsStorageData _instance;

    /// <summary>
    /// Stored keyed by int like the other stores, so several settings sets can coexist. Callers
    /// pick one by key.
    /// </summary>
    [ProtoMember(1)]
    public Dictionary<int, SettingsData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    /// <summary>
    /// Lazy singleton without locking. It is only safe when first touched from a single thread.
    /// </summary>
    public static PlayerParamsSettingsStorageData Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PlayerParamsSettingsStorageData();
            }

            return _instance;
        }
    }
}
