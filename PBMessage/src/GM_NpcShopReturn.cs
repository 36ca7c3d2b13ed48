/*
 * Returns the outcome of a shop action: a result code, an item name and count, a currency type and
 * amount, and two int flags, seal and bind. All seven fields are required, so each one is written
 * every time. The name travels as length-prefixed UTF-8 and the rest as varints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NpcShopReturn")]
	public class GM_NpcShopReturn : global::ProtoBuf.IExtensible
	{
		public GM_NpcShopReturn() {}
		
		private int _m_result;
		/// <summary>
		/// m_result is sent even when it is 0, so the receiver gets the same value whether or not
		/// the sender set it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _num;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private int _currencyType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"currencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currencyType
		{
			get { return _currencyType; }
			set { _currencyType = value; }
		}
		private int _currencyNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"currencyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int currencyNum
		{
			get { return _currencyNum; }
			set { _currencyNum = value; }
		}
		private int _seal;
		/// <summary>
		/// seal and bind are ints on the wire with no range check here, so values other than 0 and
		/// 1 pass through unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"seal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int seal
		{
			get { return _seal; }
			set { _seal = value; }
		}
		private int _bind;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bind
		{
			get { return _bind; }
			set { _bind = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
