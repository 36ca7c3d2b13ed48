/*
 * Describes an item entry with five required ints under tags 1 to 5: objectid, number, price,
 * times and havetimes. All five are always written, so even an all-zero instance encodes to ten
 * bytes, two per field. Instances travel nested inside GM_QuickBuy_Return and
 * GM_QuickBuy_Price_Return, where they may be absent. The values are not checked here, so a
 * negative price or number passes through unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_QuickBuy_Item")]
	public class GM_QuickBuy_Item : global::ProtoBuf.IExtensible
	{
		public GM_QuickBuy_Item() {}
		
		private int _objectid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objectid
		{
			get { return _objectid; }
			set { _objectid = value; }
		}
		private int _number;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int number
		{
			get { return _number; }
			set { _number = value; }
		}
		private int _price;
		/// <summary>
		/// A price of 200 encodes as a one-byte key and a two-byte varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}
		private int _times;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		private int _havetimes;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"havetimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int havetimes
		{
			get { return _havetimes; }
			set { _havetimes = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
