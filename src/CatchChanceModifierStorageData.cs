/*
 * Table of CatchChanceModifierData by int id, plus a lookup that picks a modifier from an accurecy
 * value and a curved flag.
 */
using System.Reflection;
using System;
using System.Collections.Generic;
using ProtoBuf;
using engine.data;

[Obfuscation(Exclude = true)]
[ProtoContract(IgnoreListHandling = true)]
public sealed class CatchChanceModifierStorageData : StorageData<int, CatchChanceModifierData> {
    private static CatchChanceModifierStorageData _instance;

    [ProtoMember(1)]
    public Dictionary<int, CatchChanceModifierData> Data
    {
        get { return _objects; }

        set { _objects = value; }
    }

    public static CatchChanceModifierStorageData Get
    {
        get { return _instance ?? (_instance = new CatchChanceModifierStorageData()); }
    }

    /// <summary>
    /// Keeps the records whose curved flag matches, sorts them by accurecy in ascending order, and
    /// returns the first one whose accurecy is at least the argument. With thresholds 10, 30 and
    /// 60, an argument of 25 or 30 returns the 30 record and 70 returns null. It also returns null
    /// when no record has a matching curved flag.
    /// </summary>
    public CatchChanceModifierData GetChanceModifier(int accurecy, bool curved)
    {
        var list = new List<CatchChanceModifierData>();
        foreach (var pair in Data) {
            if (pair.Value.curved != curved) { continue; }
            list.Add(pair.Value);
        }

        if (list.Count == 0) { return null; }

        // List.Sort is not stable, so among records with equal accurecy any one of them may come
        // first and be returned.
        list.Sort((a, b) => a.accurecy.CompareTo(b.accurecy));

        for (var i = 0; i < list.Count; i++) {
            if (accurecy > list[i].accurecy) { continue; }
            return list[i];
        }

        return null;
    }
}
