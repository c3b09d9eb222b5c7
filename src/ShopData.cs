using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

/**
 * В данном классе
 * 1. NeedData needs - лист по условиям на покупку (если пусто, то без ограничений)
 */

[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class ShopData
{
    /// <summary>
    /// Артикул
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
	public int artikulId
	{
		get;
		set;
	}

    /// <summary>
    /// Кол-во
    /// </summary>
	[ProtoMember(2, IsRequired = true)]
	public int count
	{
		get;
		set;
	}

    /// <summary>
    /// Тип цены
    /// </summary>
	[ProtoMember(3, IsRequired = true)]
	public MoneyType moneyType
	{
		get;
		set;	
	}

    /// <summary>
    /// Цена
    /// </summary>
	[ProtoMember(4, IsRequired = true)]
	public int cost
	{
		get;
		set;
	}

    /// <summary>
    /// ид разделов
    /// </summary>
	[ProtoMember(5, IsRequired = true)]
	public int blockId
	{
		get;
		set;
	}

    /// <summary>
    /// Сортировка
    /// </summary>
	[ProtoMember(6, IsRequired = true)]
	public int sort
	{
		get;
		set;
	}

    /// <summary>
    /// Условие покупки
    /// </summary>
    [ProtoMember(7)]
    public List<NeedData> needs
    {
        get;
        set;
    }
    
    /// <summary>
    /// Наименование
    /// </summary>
    [ProtoMember(8, IsRequired=true)]
    public string title
    {
        get;
        set;
    }
    
    /// <summary>
     /// Наименование иконки. Может быть несколько для списка иконок (разделитель - пробел)
     /// </summary>
    [ProtoMember(9, IsRequired=true)]
    public string icon
    {
        get;
        set;
    }

    /// <summary>
    /// Показывается ли оверлей "Новое" на плашках этого предложения
    /// </summary>
    [ProtoMember(10, IsRequired = true)]
    public bool isNew
    {
        get;
        set;
    }
}

/**
 * мы добавили индекс по Blocks
 * этим самым мы получили
 * быстрый доступ к данным магазина по блоку
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class ShopStorageData : StorageData<int, ShopData>
{
    /// <summary>
    /// This is the position of the only index, the one added in the constructor, used to fetch all
    /// offers of one section.
    /// </summary>
    public const int INDEX_BLOCK_ID = 0;

    static ShopStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, ShopData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    public static ShopStorageData Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ShopStorageData();
            }

            return _instance;
        }
    }

    /// <summary>
    /// Registering the index in the constructor covers both the singleton and instances created by
    /// deserialization.
    /// </summary>
    public ShopStorageData()
    {
    // Вернем HashIndex через колбэк: индекс INDEX_BLOCK_ID по blockId
        AddIndex(new HashCallbackIndex<int, ShopData>((data, index) => data.blockId));
    }
}
