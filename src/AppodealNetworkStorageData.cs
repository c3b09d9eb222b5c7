/*
 * Table of AppodealNetworkData records keyed by int, reached through one shared instance whose
 * dictionary protobuf reads and writes as field 1.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;
using System.Collections.Generic;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class AppodealNetworkStorageData : StorageData<int, AppodealNetworkData> {
    private static AppodealNetworkStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, AppodealNetworkData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    /// <summary>
    /// Creates the instance on the first access, and later calls return that same object.
    /// </summary>
    public static AppodealNetworkStorageData Get
    {
        get { return _instance ?? (_instance = new AppodealNetworkStorageData()); }
    }
}
