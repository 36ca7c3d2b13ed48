/*
 * Position record with required floats x and y, optional floats scale_x and scale_y, and a
 * required int type. The scale fields default to 0, so protobuf-net omits them when they equal
 * 0.0, and a reader that finds them missing sees 0.0. A receiver therefore cannot tell an explicit
 * zero scale from an absent one, and any handling of a missing scale must treat it as zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PositionInfo")]
	public class GM_PositionInfo : global::ProtoBuf.IExtensible
	{
		public GM_PositionInfo() {}
		
		private float _x;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float x
		{
			get { return _x; }
			set { _x = value; }
		}
		private float _y;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float y
		{
			get { return _y; }
			set { _y = value; }
		}
		private float _scale_x;
		/// <summary>
		/// Size example: with both scales zero and type 3, the message is 5 + 5 + 2 = 12 bytes, and
		/// setting scale_x to 1.5 adds five more.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float scale_x
		{
			get { return _scale_x; }
			set { _scale_x = value; }
		}
		private float _scale_y;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float scale_y
		{
			get { return _scale_y; }
			set { _scale_y = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
