/*
 * Message holding three required ints, holenum, gemmeid and holetype, on tags 1 to 3; it is the
 * element type of GM_GemmeEquipItem.item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GemmeItem")]
	public class GM_GemmeItem : global::ProtoBuf.IExtensible
	{
		public GM_GemmeItem() {}
		
		private int _holenum;
		/// <summary>
		/// All three fields are required, so each element writes three tags even when values are 0.
		/// An item with holenum 2, gemmeid 0 and holetype 1 still encodes the 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"holenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int holenum
		{
			get { return _holenum; }
			set { _holenum = value; }
		}
		private int _gemmeid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gemmeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gemmeid
		{
			get { return _gemmeid; }
			set { _gemmeid = value; }
		}
		private int _holetype;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"holetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int holetype
		{
			get { return _holetype; }
			set { _holetype = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
