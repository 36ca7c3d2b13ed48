/*
 * Message pairing two required ints, used and total, on tags 1 and 2; it is the element type of
 * GM_HardLevelInfoReturn.inforet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_HardLevelInfo")]
	public class GM_HardLevelInfo : global::ProtoBuf.IExtensible
	{
		public GM_HardLevelInfo() {}
		
		private int _used;
		/// <summary>
		/// Nothing here keeps used at or below total. Used 3 with total 5 is sent as given, and so
		/// would used 6.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"used", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int used
		{
			get { return _used; }
			set { _used = value; }
		}
		private int _total;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int total
		{
			get { return _total; }
			set { _total = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
