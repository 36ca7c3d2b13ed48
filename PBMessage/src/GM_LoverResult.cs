/*
 * Describes one entry of a GM_LoverResultPack as a protobuf message: six required scalar fields,
 * an optional gang string and a repeated list of GM_LoverObject. Required fields are written on
 * every serialization, while gang is skipped when it equals its initializer. Each list element is
 * written as its own length-prefixed field 8 record. Reading into an existing instance appends to
 * objects rather than replacing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LoverResult")]
	public class GM_LoverResult : global::ProtoBuf.IExtensible
	{
		public GM_LoverResult() {}
		
		private int _level;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private string _name;
		/// <summary>
		/// Strings use wire type 2, a byte-length prefix followed by UTF-8 bytes, so key byte 0x12
		/// precedes this field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _proffesion;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"proffesion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int proffesion
		{
			get { return _proffesion; }
			set { _proffesion = value; }
		}
		private string _gang = "";
		/// <summary>
		/// Optional: when gang equals the DefaultValue it is omitted on write, and an absent field
		/// leaves the initializer in place on read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gang", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gang
		{
			get { return _gang; }
			set { _gang = value; }
		}
		private int _killed;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"killed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int killed
		{
			get { return _killed; }
			set { _killed = value; }
		}
		private int _died;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"died", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int died
		{
			get { return _died; }
			set { _died = value; }
		}
		private int _id;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_LoverObject> _objects = new global::System.Collections.Generic.List<GM_LoverObject>();
		/// <summary>
		/// Getter-only and readonly, so callers and the deserializer fill the same list. An empty
		/// list writes nothing, and three items write three field 8 records.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, Name=@"objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_LoverObject> objects
		{
			get { return _objects; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
