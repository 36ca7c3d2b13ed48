/*
 * Describes one rune as a protobuf-net message with required gmid and typeId on tags 1 and 2,
 * followed by an optional float position split into posX, posY and posZ on tags 3 to 5. A position
 * left at the origin costs nothing on the wire, since each zero coordinate is skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Runes")]
	public class GM_Runes : global::ProtoBuf.IExtensible
	{
		public GM_Runes() {}
		
		private int _gmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		private int _typeId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int typeId
		{
			get { return _typeId; }
			set { _typeId = value; }
		}
		private float _posX;
		/// <summary>
		/// FixedSize floats are written as four raw bytes each, so a nonzero coordinate costs five
		/// bytes with its tag. A 0 coordinate is omitted and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float posX
		{
			get { return _posX; }
			set { _posX = value; }
		}
		private float _posY;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"posY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float posY
		{
			get { return _posY; }
			set { _posY = value; }
		}
		private float _posZ;
		/// <summary>
		/// For example, a rune at (1.5, 0, 2) sends only tags 3 and 5, and posY is rebuilt as 0 on
		/// read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"posZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float posZ
		{
			get { return _posZ; }
			set { _posZ = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
