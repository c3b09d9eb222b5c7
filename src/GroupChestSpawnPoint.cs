/*
 * Describes, for protobuf-net, a tagged group of chest spawn points with minimum and maximum chest
 * counts. Each point names a prefab, lists integer chest spawn ids and carries an integer delay.
 */
using System.Collections.Generic;

using UnityEngine;

using engine.data;
using engine.db;

using ProtoBuf;
using System.Reflection;

[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class GroupChestSpawnPoint
{
    [ProtoMember(1)]
    public int min_chest_count;

    [ProtoMember(2)]
    public int max_chest_count;

    [ProtoMember(3)]
    public List<ChestSpawnPoint> list_spawn_point;

    [ProtoMember(4)]
    public string group_tag;

    public GroupChestSpawnPoint ()
    {
    }
}

[ObfuscationAttribute(Exclude = true)]
[ProtoContract]
public class ChestSpawnPoint
{
    [ProtoMember(1)]
    public string prefab_name;

    [ProtoMember(2)]
    public List<int> chest_spawn_ids;

    [ProtoMember(3)]
    public int delay;

    public ChestSpawnPoint ()
    {
    }
}
