/*
 * Holds two required signed integers, tiredvaluemax and tiredvalue, in fields 1 and 2 of a
 * protobuf-net message. Both are written on every serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_TiredValueInfo")]
	public class GM_TiredValueInfo : global::ProtoBuf.IExtensible
	{
		public GM_TiredValueInfo() {}
		
		private int _tiredvaluemax;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tiredvaluemax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tiredvaluemax
		{
			get { return _tiredvaluemax; }
			set { _tiredvaluemax = value; }
		}
		private int _tiredvalue;
		/// <summary>
		/// Nothing here keeps tiredvalue within tiredvaluemax or non-negative. Any int round-trips
		/// exactly as it was sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tiredvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tiredvalue
		{
			get { return _tiredvalue; }
			set { _tiredvalue = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
