/*
 * Protobuf contract pairing a map title with its scene name.
 */
using System.Reflection;
using engine.data;
using ProtoBuf;

[Obfuscation(Exclude = true)]
[ProtoContract]
public class MapSettingsData {
    [ProtoMember(1)] public string title;

    [ProtoMember(2)] public string sceneName;
}
