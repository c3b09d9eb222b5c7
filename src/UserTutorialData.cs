/*
 * Holds tutorial progress as the names of completed steps plus three flags. Without
 * SkipConstructor, protobuf-net runs the initializer on read, so completeSteps starts as an empty
 * list.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Reflection;

[Obfuscation(Exclude = true)]
[ProtoContract]
public sealed class UserTutorialData
{        
    [ProtoMember(1, IsRequired = true)]
    public  List<string> completeSteps = new List<string>();
    [ProtoMember(2, IsRequired = true)]
    public  bool isAstralTwinUsed;
    [ProtoMember(3, IsRequired = true)]
    public  bool isTrainedMon;
    [ProtoMember(4, IsRequired = true)]
    public  bool isAstralTwinComplete;
}
