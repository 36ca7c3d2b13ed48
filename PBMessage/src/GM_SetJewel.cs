/*
 * Builds a protobuf-net message with a required 64-bit GMID, required HoleID and GemTypeID, and an
 * optional flag on tag 4. Unlike the int gmid in GM_Runes, GMID here is a long.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SetJewel")]
	public class GM_SetJewel : global::ProtoBuf.IExtensible
	{
		public GM_SetJewel() {}
		
		private long _GMID;
		/// <summary>
		/// As a long varint, GMID takes one to ten bytes: 100 fits in one, while any negative value
		/// takes the full ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long GMID
		{
			get { return _GMID; }
			set { _GMID = value; }
		}
		private int _HoleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"HoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int HoleID
		{
			get { return _HoleID; }
			set { _HoleID = value; }
		}
		private int _GemTypeID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"GemTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GemTypeID
		{
			get { return _GemTypeID; }
			set { _GemTypeID = value; }
		}
		private int _flag;
		/// <summary>
		/// flag defaults to 0, and a value of 0 is not written. A reader that finds no tag 4 gets
		/// 0, so an explicit 0 cannot be told apart from an absent flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
