/*
 * Reply with a required result and an optional GM_QuickBuy_Item that defaults to null and is
 * skipped when null. Its tags and types are identical to GM_QuickBuy_Price_Return, so the two are
 * wire-compatible, and only the C# type chosen by the receiver tells them apart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_QuickBuy_Return")]
	public class GM_QuickBuy_Return : global::ProtoBuf.IExtensible
	{
		public GM_QuickBuy_Return() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private GM_QuickBuy_Item _item;
		/// <summary>
		/// A non-null item is written whole, with all five of its required fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GM_QuickBuy_Item item
		{
			get { return _item; }
			set { _item = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
