using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

/// <summary>
/// Field and property members mix freely here. Only the ProtoMember tag numbers define the wire
/// layout.
/// </summary>
[ObfuscationAttribute(Exclude = true), ProtoContract]
public class PixelMonData
{
    [ProtoMember(1)]
    public int id;

    /// <summary>
    /// Префаб
    /// </summary>
    [ProtoMember(2)]
    public string prefabName { get; set; }

    /// <summary>
    /// Наименование покемона
    /// </summary>
    [ProtoMember(3)]
    public string title { get; set; }

    /// <summary>
    /// Вероятность захвата
    /// </summary>
    [ProtoMember(4)]
    public float catchChance { get; set; }

    /// <summary>
    /// Вероятность побега
    /// </summary>
    [ProtoMember(5)]
    public float runAwayChance { get; set; }

    /// <summary>
    /// Время жизни на карте
    /// </summary>
    [ProtoMember(6)]
    public float lifeTimeOnMap { get; set; }

    /// <summary>
    /// Тип редкости
    /// </summary>
    [ProtoMember(7)]
    public RarityType rarityType { get; set; }

    /// <summary>
    /// Тип покемона (электрический, водный и т.д.)
    /// </summary>
    [ProtoMember(8)]
    public int elementTypeDataID { get; set; }

    /// <summary>
    /// Уровни покемона
    /// </summary>
    [ProtoMember(10)]
    public List<PixelmonLevelData> levels = new List<PixelmonLevelData>();

    /// <summary>
    /// Иконка покемона на карте
    /// </summary>
    [ProtoMember(9)]
    public string iconName { get; set; }

    /// <summary>
    /// Вероятность побега от игрока
    /// </summary>
    [ProtoMember(11)]
    public int escapeChance {get; set;}

    /// <summary>
    /// Покемон, которого можно получить при эволюции
    /// </summary>
    [ProtoMember(12)]
    public int evolutionPixelmonId {get; set;}
}

/**
 * Уровни покемонов
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public sealed class PixelmonLevelData
{
    /// <summary>
    /// Уровень
    /// </summary>
    [ProtoMember(1)]
    public int level { get; set; }

    /// <summary>
    /// Здоровье
    /// </summary>
    [ProtoMember(2)]
    public int hp { get; set; }

    /// <summary>
    /// Сила атаки
    /// </summary>
    [ProtoMember(3)]
    public int damage { get; set; }
    
    /// <summary>
    /// Количество эссенции за уровень
    /// </summary>
    [ProtoMember(4)]
    public int essentialCount { get; set; }

    /// <summary>
    /// Количество покемонов для получения следующего уровня
    /// </summary>
    [ProtoMember(5)]
    public int monCount { get; set; }

    /// <summary>
    /// An enum on the wire. Renumbering PixelmonAbility values changes stored abilities.
    /// </summary>
    [ProtoMember(6)]
    public PixelmonAbility typeAbility { get; set; }

	[ProtoMember(7)]
	public int abilityDamage { get; set; }

	/// <summary>
	/// Stored as an int, unlike the float chances on PixelMonData.
	/// </summary>
	[ProtoMember(8)]
	public int abilityProbability { get; set; }

	[ProtoMember(9)]
	public int combatPower{ get; set; }
}

[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class PixelMonStorageData : StorageData<int, PixelMonData>
{
    static PixelMonStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, PixelMonData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    /// <summary>
    /// The constructor adds only one index, the rarity one, so position 0 is the one to pass for
    /// lookups by rarityType.
    /// </summary>
    public const int INDEX_RARITY_TYPE = 0; 

    public static PixelMonStorageData Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new PixelMonStorageData();
            }
            return _instance;
        }
    }
    
    /// <summary>
    /// The index is added in the constructor so every instance, including the singleton and one
    /// built during deserialization, gets it before data arrives.
    /// </summary>
    public PixelMonStorageData()
    {
    // Вернем HashIndex через колбэк: индекс INDEX_RARITY_TYPE по rarityType
        AddIndex(new HashCallbackIndex<RarityType, PixelMonData>((data, index) =>
                                                                {
                                                                    // The second lambda argument is not used. The key
                                                                    // depends only on the record.
                                                                    return data.rarityType;
                                                                }));
    }
}
