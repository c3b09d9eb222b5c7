using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

/// <summary>
/// Используется для вычисления используемых скинов пользователем
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class SkinData
{
	[ProtoMember(1, IsRequired = true)]
	public int id
	{
		get;	
		set;
	}

    /// <summary>
    /// Наименование
    /// </summary>
	[ProtoMember(2, IsRequired = true)]
	public string title
	{
		get;
		set;
	}

    /// <summary>
    /// Путь до иконки
    /// </summary>
    [ProtoMember(3, IsRequired = true)]
    public string imagePath
    {
        get;
        set;
    }
    
    /// <summary>
    /// Наименование аватара
    /// </summary>
    [ProtoMember(4, IsRequired = true)]
    public string skinName
    {
        get;
        set;
    }
    
    /// <summary>
    /// Путь до аватара
    /// </summary>
    [ProtoMember(5, IsRequired = true)]
    public string exportUrl
    {
        get;
        set;
    }
    
	/// <summary>
    /// Надевать ли шляпу
    /// </summary>
    [ProtoMember(6, IsRequired = true)]
    public bool useHat
    {
        get;
        set;
    }

    /// <summary>
    /// Скин, который всегда открыт
    /// </summary>
    [ProtoMember(7, IsRequired = true)]
    public bool IsDefaultSkin
    {
        get;
        set;
    }
}

/**
 * мы добавили хранилище по SkinStorageData
 */
[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class SkinStorageData : StorageData<int, SkinData>
{
	static SkinStorageData _instance;

	[ProtoMember(1)]
	public Dictionary<int, SkinData> Data
	{
		get { return _objects; }
		// Loading replaces the dictionary whole.
		set { _objects = value; }
	}

	public static SkinStorageData Get
	{
		get
		{
			if (_instance == null)
			{
				_instance = new SkinStorageData();
			}

			return _instance;
		}
	}
}
