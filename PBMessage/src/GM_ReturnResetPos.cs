/*
 * Protobuf reply giving an x and a y as two required ints under tags 1 and 2, both varint encoded
 * and always written even when 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ReturnResetPos")]
	public class GM_ReturnResetPos : global::ProtoBuf.IExtensible
	{
		public GM_ReturnResetPos() {}
		
		/// <summary>
		/// Negative coordinates take ten bytes each; values from 0 to 127 take one.
		/// </summary>
		private int _posx;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"posx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int posx
		{
			get { return _posx; }
			set { _posx = value; }
		}
		private int _posy;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"posy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int posy
		{
			get { return _posy; }
			set { _posy = value; }
		}
		/// <summary>
		/// Keeps fields this class does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
