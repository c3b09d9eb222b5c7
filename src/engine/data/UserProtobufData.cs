/*
 * Declares protobuf contracts for a data scheme and for a string-keyed dictionary of wrapped
 * simple values. The data scheme lists per-file type, mtime and hash_sum entries.
 * SimpleTypeWrapObjectProtobuf holds a bool, int, float, double, long or string in optional
 * members, so one map type can carry mixed values.
 */
using System.Collections.Generic;
using System.Reflection;
using ProtoBuf;
using UnityEngine;

namespace engine.data
{
	[Obfuscation(Exclude = true)]
	[ProtoContract]
	public sealed class DataSchemeFileInfo
	{
		[ProtoMember(1, IsRequired = true)] 
		public string type;

		[ProtoMember(2, IsRequired = true)] 
		public uint mtime { get; set; }

		[ProtoMember(3, IsRequired = true)] 
		public string hash_sum { get; set; }
	}

	[Obfuscation(Exclude = true)]
	[ProtoContract]
	public sealed class DataScheme
	{
		[ProtoMember(1, IsRequired = true)] 
		public List<DataSchemeFileInfo> dataInfo { get; set; }
	}

	[Obfuscation(Exclude = true)]
	[ProtoContract]
	public sealed class SimpleTypeWrapObjectProtobuf
	{
		/// <summary>
		/// new SimpleTypeWrapObjectProtobuf() binds here rather than to the all-default
		/// constructor, so StringValue stays null. Passing any argument selects the other
		/// constructor, which sets StringValue to an empty string by default.
		/// </summary>
		public SimpleTypeWrapObjectProtobuf()
		{
		}

		public SimpleTypeWrapObjectProtobuf(bool boolValue  = default(bool), 
			                            	int  intValue   = default(int),
			                            	float floatValue = default(float),
			                            	double doubleValue = default(double),
			                            	long longValue = default(long), 
			                            	string stringValue = "")
		{
			BoolValue   = boolValue;
			IntValue    = intValue;
			FloatValue  = floatValue;
			DoubleValue = doubleValue;
			LongValue   = longValue;
			StringValue = stringValue;
		}

		/// <summary>
		/// With IsRequired = false, protobuf-net may skip members that hold their default values.
		/// </summary>
		[ProtoMember(1, IsRequired = false)] public bool   BoolValue;
		[ProtoMember(2, IsRequired = false)] public int    IntValue;
		[ProtoMember(3, IsRequired = false)] public float  FloatValue;
		[ProtoMember(4, IsRequired = false)] public double DoubleValue;
		[ProtoMember(5, IsRequired = false)] public long LongValue;
		[ProtoMember(6, IsRequired = false)] public string StringValue;
	}

	[Obfuscation(Exclude = true)]
	[ProtoContract]
	public class DictionaryProtoData
	{
		[ProtoMember(1)]
		public Dictionary<string, SimpleTypeWrapObjectProtobuf> data = new Dictionary<string, SimpleTypeWrapObjectProtobuf>();
	}
}
