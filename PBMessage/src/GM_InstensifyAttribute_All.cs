/*
 * Bundles a count, a repeated list of GM_InstensifyAttribute_PerValue entries and a level number
 * into one protobuf-net message, with the list placed between the two required ints as field 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_InstensifyAttribute_All")]
	public class GM_InstensifyAttribute_All : global::ProtoBuf.IExtensible
	{
		public GM_InstensifyAttribute_All() {}
		
		/// <summary>
		/// A signed int in TwosComplement format is a plain varint, so a negative count takes ten
		/// bytes on the wire while 0 to 127 take one.
		/// </summary>
		private int _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// Getter-only, so decoding fills this instance; count is not derived from it and must be
		/// set on its own.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_InstensifyAttribute_PerValue> _allAttr = new global::System.Collections.Generic.List<GM_InstensifyAttribute_PerValue>();
		[global::ProtoBuf.ProtoMember(2, Name=@"allAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_InstensifyAttribute_PerValue> allAttr
		{
			get { return _allAttr; }
		}
		private int _levelNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"levelNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int levelNum
		{
			get { return _levelNum; }
			set { _levelNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
