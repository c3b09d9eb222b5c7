using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

/// <summary>
/// Fields are required, so empty strings and false are still written. Null strings cannot be
/// required members.
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class ShopBlockData
{
	/// <summary>
	/// ShopData.blockId refers to this key.
	/// </summary>
	[ProtoMember(1, IsRequired = true)]
	public int id
	{
		get;	
		set;
	}
	
    /// <summary>
    /// Номер раздела
    /// </summary>
	[ProtoMember(2, IsRequired = true)]
	public int number
	{
		get;
		set;
	}

    /// <summary>
    /// Код
    /// </summary>
	[ProtoMember(3, IsRequired = true)]
	public string code
	{
		get;
		set;
	}

    /// <summary>
    /// Наименование
    /// </summary>
	[ProtoMember(4, IsRequired = true)]
	public string title
	{
		get;
		set;
	}

    /// <summary>
    /// Заголовок предложения в разделе
    /// </summary>
    [ProtoMember(5, IsRequired = true)]
    public string messageTitle
    {
        get;
        set;
    }

	/// <summary>
	/// Описание предложения в разделе
	/// </summary>
	[ProtoMember(6, IsRequired = true)]
	public string messageDescr
	{
		get;
		set;
	}

	/// <summary>
	/// Является ли раздел разделом покемонов
	/// </summary>
	[ProtoMember(7, IsRequired = true)]
	public bool isMon
	{
		get;
		set;
	}
}

/**
 * хранилище для ShopBlockData
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class ShopBlockStorageData : StorageData<int, ShopBlockData>
{
	static ShopBlockStorageData _instance;

	[ProtoMember(1)]
	public Dictionary<int, ShopBlockData> Data
	{
		get { return _objects; }
		set { _objects = value; }
	}

	/// <summary>
	/// Lazy singleton with no lock.
	/// </summary>
	public static ShopBlockStorageData Get
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ShopBlockStorageData();
			}

			return _instance;
		}
	}
}
