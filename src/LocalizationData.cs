/*
 * Holds localization records keyed by string, each a string-to-string term dictionary. The store
 * serializes the whole set as protobuf field 1 and is reached through one shared instance.
 */
using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class LocalizationData
{
    [ProtoMember(1)]
    public Dictionary<string, string> termData { get; set; }
}

[ObfuscationAttribute(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class LocalizationStorageData : StorageData<string, LocalizationData>
{
    static LocalizationStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<string, LocalizationData> Data
    {
        get { return _objects; }
        set { _objects = value; }
    }

    /// <summary>
    /// The first read creates the store and later reads return that same object, so entries
    /// assigned through Data are seen by every caller of Get.
    /// </summary>
    public static LocalizationStorageData Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new LocalizationStorageData();
            }

            return _instance;
        }
    }
}
