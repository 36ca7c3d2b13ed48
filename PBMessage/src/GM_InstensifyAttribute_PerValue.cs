/*
 * Holds five required ints for one attribute entry, namely index, curLevel, upRestSec, needStone
 * and position, and serves as the element type of GM_InstensifyAttribute_All.allAttr. Each is
 * written as a varint under its own field number, so a full entry with small non-negative values
 * costs ten bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_InstensifyAttribute_PerValue")]
	public class GM_InstensifyAttribute_PerValue : global::ProtoBuf.IExtensible
	{
		public GM_InstensifyAttribute_PerValue() {}
		
		private int _index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private int _curLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"curLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curLevel
		{
			get { return _curLevel; }
			set { _curLevel = value; }
		}
		/// <summary>
		/// Every field is required, so a zero upRestSec is still sent as the two bytes 18 00 rather
		/// than dropped.
		/// </summary>
		private int _upRestSec;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"upRestSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int upRestSec
		{
			get { return _upRestSec; }
			set { _upRestSec = value; }
		}
		private int _needStone;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"needStone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int needStone
		{
			get { return _needStone; }
			set { _needStone = value; }
		}
		private int _position;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int position
		{
			get { return _position; }
			set { _position = value; }
		}
		/// <summary>
		/// Keeps fields this class does not declare so that a re-encode passes them on.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
