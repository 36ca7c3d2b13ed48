/*
 * Describes one NPC shop entry as seven required ints numbered 1 to 7: npcid, objectid, shoptype,
 * tag, position, sellprice and currencytype. protobuf-net writes every one of them on each
 * serialize, zeros included, as varints keyed by their number. The class only carries values.
 * Nothing here checks that position is in range or that sellprice fits currencytype.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NpcShopObjectList")]
	public class GM_NpcShopObjectList : global::ProtoBuf.IExtensible
	{
		public GM_NpcShopObjectList() {}
		
		private int _npcid;
		/// <summary>
		/// Field numbers follow declaration order. Reordering the properties is harmless, but
		/// changing a number in ProtoMember breaks decoding against a peer that still uses the old
		/// one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"npcid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int npcid
		{
			get { return _npcid; }
			set { _npcid = value; }
		}
		private int _objectid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objectid
		{
			get { return _objectid; }
			set { _objectid = value; }
		}
		private int _shoptype;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"shoptype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shoptype
		{
			get { return _shoptype; }
			set { _shoptype = value; }
		}
		private int _tag;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tag
		{
			get { return _tag; }
			set { _tag = value; }
		}
		private int _position;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int position
		{
			get { return _position; }
			set { _position = value; }
		}
		private int _sellprice;
		/// <summary>
		/// sellprice is a signed int. A negative price would encode in ten bytes and is not
		/// rejected here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"sellprice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sellprice
		{
			get { return _sellprice; }
			set { _sellprice = value; }
		}
		private int _currencytype;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"currencytype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currencytype
		{
			get { return _currencytype; }
			set { _currencytype = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
