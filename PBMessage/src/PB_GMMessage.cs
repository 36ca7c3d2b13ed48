/*
 * Declares protobuf-net message contracts for product listings, object restore results, equipment
 * compose, payment creation, store order verification and role lists with per-role equipment
 * entries. Each class is a plain property bag. The ProtoMember tag numbers, not property names or
 * declaration order, define the wire layout, so changing a tag breaks compatibility with any peer
 * using the same schema. Messages nest through list properties: GM_ProductList holds GM_Product
 * items, and GMRoleListEx holds GMRoleSimpleInfEx items, which hold GMEquipInfo items. Every class
 * implements IExtensible through a lazily created extension object, so fields it does not declare
 * survive a read and rewrite. No logic runs here: callers fill the properties and pass the object
 * to the ProtoBuf serializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Runtime.CompilerServices;
namespace PBMessage
{
	/// <summary>
	/// Holds one required string, so a serialized instance always carries tag 1, even when the
	/// string is empty.
	/// </summary>
	[ProtoContract(Name=@"GM_ProductList_Request")]
	[Serializable]
	public class GM_ProductList_Request : IExtensible
	{
		private string _channel;
		/// <summary>
		/// Holds fields read from the wire that have no ProtoMember in this class. It stays null
		/// until the serializer, or a caller passing createIfMissing true, asks for it. Every class
		/// below repeats this pattern.
		/// </summary>
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name = @"channel", DataFormat = DataFormat.Default)]
		public string channel
		{
			get { return _channel; }
			set { _channel = value; }
		}
		/// <summary>
		/// An explicit interface implementation, so it is reachable only through an IExtensible
		/// reference. Extensible.GetExtensionObject creates the store through the ref parameter
		/// when createIfMissing is true; otherwise it may return null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// count is sent as its own field and nothing here sets it from list, so a sender must fill
	/// both. A reader should not assume count equals list.Count.
	/// </summary>
	[ProtoContract(Name=@"GM_ProductList")]
	[Serializable]
	public class GM_ProductList : IExtensible
	{
		private int _count;
		/// <summary>
		/// Readonly and exposed without a setter, so the serializer appends decoded items to this
		/// same instance. Deserializing into an object that already holds items adds to them rather
		/// than replacing them.
		/// </summary>
		private readonly List<GM_Product> _list = new List<GM_Product>();
		private IExtension extensionObject;

		/// <summary>
		/// TwosComplement is a plain varint. Small positive values take one byte (5 encodes as
		/// 0x05), but any negative int takes ten bytes because it is sign-extended to 64 bits.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// A repeated field without IsRequired. Each item is written as a separate length-delimited
		/// entry with tag 2, and an empty list writes nothing at all.
		/// </summary>
		[ProtoMember(2, Name = @"list", DataFormat = DataFormat.Default)]
		public List<GM_Product> list
		{
			get { return _list; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// All seven members are required, so each one is written on every serialization, even when it
	/// holds 0, false or an empty string.
	/// </summary>
	[ProtoContract(Name=@"GM_Product")]
	[Serializable]
	public class GM_Product : IExtensible
	{
		private int _productid;
		private string _icon;
		private string _name;
		private string _moneystr;
		private string _desc;
		private bool _canclick;
		private int _money;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = @"productid", DataFormat = DataFormat.TwosComplement)]
		public int productid
		{
			get { return _productid; }
			set { _productid = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"icon", DataFormat = DataFormat.Default)]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		[ProtoMember(3, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		[ProtoMember(4, IsRequired = true, Name = @"moneystr", DataFormat = DataFormat.Default)]
		public string moneystr
		{
			get { return _moneystr; }
			set { _moneystr = value; }
		}
		[ProtoMember(5, IsRequired = true, Name = @"desc", DataFormat = DataFormat.Default)]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		/// <summary>
		/// A bool in the default format is written as a varint of 0 or 1.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name = @"canclick", DataFormat = DataFormat.Default)]
		public bool canclick
		{
			get { return _canclick; }
			set { _canclick = value; }
		}
		[ProtoMember(7, IsRequired = true, Name = @"money", DataFormat = DataFormat.TwosComplement)]
		public int money
		{
			get { return _money; }
			set { _money = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Three required numeric fields. gmid is a long, so it can hold values beyond the int range
	/// that result and count are limited to.
	/// </summary>
	[ProtoContract(Name=@"GM_RestoreObjectResult")]
	[Serializable]
	public class GM_RestoreObjectResult : IExtensible
	{
		private int _result;
		private long _gmid;
		private int _count;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		[ProtoMember(3, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// A single required int. An instance with dsttype left at 0 still writes tag 1 with value 0.
	/// </summary>
	[ProtoContract(Name=@"GM_EquipCompose")]
	[Serializable]
	public class GM_EquipCompose : IExtensible
	{
		private int _dsttype;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = @"dsttype", DataFormat = DataFormat.TwosComplement)]
		public int dsttype
		{
			get { return _dsttype; }
			set { _dsttype = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Tags start at 2 here. A field with tag 1 arriving from a peer has no matching member, so it
	/// lands in the extension object instead of being dropped.
	/// </summary>
	[ProtoContract(Name=@"GM_EquipComposeReturn")]
	[Serializable]
	public class GM_EquipComposeReturn : IExtensible
	{
		private int _result;
		private int _dsttype;
		private IExtension extensionObject;

		[ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[ProtoMember(3, IsRequired = true, Name = @"dsttype", DataFormat = DataFormat.TwosComplement)]
		public int dsttype
		{
			get { return _dsttype; }
			set { _dsttype = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Mixes required and optional fields. Tags 1 to 4 are always written, while tags 5 to 10 are
	/// left out whenever they equal their DefaultValue. Declaration order differs from tag order
	/// (gold is declared before roleid but has tag 8), and only the tag numbers matter on the wire.
	/// </summary>
	[ProtoContract(Name=@"GM_CreatePayment")]
	[Serializable]
	public class GM_CreatePayment : IExtensible
	{
		private string _orderid;
		private int _platform;
		private string _channel;
		private int _appid;
		private uint _gold;
		private int _roleid;
		private int _serverid;
		private int _accountid;
		private int _productid;
		/// <summary>
		/// Starts as an empty string to match its DefaultValue. A message without tag 10 therefore
		/// reads back as an empty string rather than null, and assigning an empty string causes tag
		/// 10 to be omitted.
		/// </summary>
		private string _session = "";
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = @"orderid", DataFormat = DataFormat.Default)]
		public string orderid
		{
			get { return _orderid; }
			set { _orderid = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"platform", DataFormat = DataFormat.TwosComplement)]
		public int platform
		{
			get { return _platform; }
			set { _platform = value; }
		}
		[ProtoMember(3, IsRequired = true, Name = @"channel", DataFormat = DataFormat.Default)]
		public string channel
		{
			get { return _channel; }
			set { _channel = value; }
		}
		[ProtoMember(4, IsRequired = true, Name = @"appid", DataFormat = DataFormat.TwosComplement)]
		public int appid
		{
			get { return _appid; }
			set { _appid = value; }
		}
		/// <summary>
		/// Optional with a default of 0, so a gold of 0 is not written, and a reader cannot tell 0
		/// from an absent value. As a uint it encodes as a varint of up to five bytes; 4294967295
		/// takes all five.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(8, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
		public uint gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name = @"serverid", DataFormat = DataFormat.TwosComplement)]
		public int serverid
		{
			get { return _serverid; }
			set { _serverid = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name = @"accountid", DataFormat = DataFormat.TwosComplement)]
		public int accountid
		{
			get { return _accountid; }
			set { _accountid = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(9, IsRequired = false, Name = @"productid", DataFormat = DataFormat.TwosComplement)]
		public int productid
		{
			get { return _productid; }
			set { _productid = value; }
		}
		[DefaultValue("")]
		[ProtoMember(10, IsRequired = false, Name = @"session", DataFormat = DataFormat.Default)]
		public string session
		{
			get { return _session; }
			set { _session = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Tags 1 to 5 are required and always written. roleid, serverid and accountid are optional and
	/// left out when 0.
	/// </summary>
	[ProtoContract(Name=@"GM_AppStore_Verify_Order")]
	[Serializable]
	public class GM_AppStore_Verify_Order : IExtensible
	{
		private string _transaction_id;
		private int _platform;
		private string _channel;
		private int _appid;
		private string _buffer;
		private int _roleid;
		private int _serverid;
		private int _accountid;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = @"transaction_id", DataFormat = DataFormat.Default)]
		public string transaction_id
		{
			get { return _transaction_id; }
			set { _transaction_id = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"platform", DataFormat = DataFormat.TwosComplement)]
		public int platform
		{
			get { return _platform; }
			set { _platform = value; }
		}
		[ProtoMember(3, IsRequired = true, Name = @"channel", DataFormat = DataFormat.Default)]
		public string channel
		{
			get { return _channel; }
			set { _channel = value; }
		}
		[ProtoMember(4, IsRequired = true, Name = @"appid", DataFormat = DataFormat.TwosComplement)]
		public int appid
		{
			get { return _appid; }
			set { _appid = value; }
		}
		[ProtoMember(5, IsRequired = true, Name = @"buffer", DataFormat = DataFormat.Default)]
		public string buffer
		{
			get { return _buffer; }
			set { _buffer = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name = @"serverid", DataFormat = DataFormat.TwosComplement)]
		public int serverid
		{
			get { return _serverid; }
			set { _serverid = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name = @"accountid", DataFormat = DataFormat.TwosComplement)]
		public int accountid
		{
			get { return _accountid; }
			set { _accountid = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Only m_result is required. Every other member is optional and skipped when it equals its
	/// default, so a reply carrying just m_result = 1 and defaults elsewhere encodes as the two
	/// bytes 0x10 0x01.
	/// </summary>
	[ProtoContract(Name=@"GM_AppStore_Verify_Order_Return")]
	[Serializable]
	public class GM_AppStore_Verify_Order_Return : IExtensible
	{
		/// <summary>
		/// The string members start as empty strings matching their DefaultValue, so fields absent
		/// on the wire read back as empty instead of null.
		/// </summary>
		private string _transaction_id = "";
		private int _m_result;
		private int _roleid;
		private uint _quantity;
		private uint _gold;
		private string _productid = "";
		private string _purchase_date = "";
		private IExtension extensionObject;

		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name = @"transaction_id", DataFormat = DataFormat.Default)]
		public string transaction_id
		{
			get { return _transaction_id; }
			set { _transaction_id = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"m_result", DataFormat = DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		[DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name = @"quantity", DataFormat = DataFormat.TwosComplement)]
		public uint quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}
		[DefaultValue(default(uint))]
		[ProtoMember(5, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
		public uint gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		/// <summary>
		/// productid here is a string, while GM_Product and GM_CreatePayment carry productid as an
		/// int. Nothing in these contracts converts between the two.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(6, IsRequired = false, Name = @"productid", DataFormat = DataFormat.Default)]
		public string productid
		{
			get { return _productid; }
			set { _productid = value; }
		}
		[DefaultValue("")]
		[ProtoMember(7, IsRequired = false, Name = @"purchase_date", DataFormat = DataFormat.Default)]
		public string purchase_date
		{
			get { return _purchase_date; }
			set { _purchase_date = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Required and optional members interleave by tag. orderid (tag 9) is optional and skipped
	/// when empty, while itemid and token after it (tags 10 and 11) are required again.
	/// </summary>
	[ProtoContract(Name=@"GM_GooglePlay_Verify_Order")]
	[Serializable]
	public class GM_GooglePlay_Verify_Order : IExtensible
	{
		private string _googleorderid;
		private int _platform;
		private string _channel;
		private int _appid;
		private string _randstr;
		private int _roleid;
		private int _serverid;
		private int _accountid;
		private string _orderid = "";
		private string _itemid;
		private string _token;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = @"googleorderid", DataFormat = DataFormat.Default)]
		public string googleorderid
		{
			get { return _googleorderid; }
			set { _googleorderid = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"platform", DataFormat = DataFormat.TwosComplement)]
		public int platform
		{
			get { return _platform; }
			set { _platform = value; }
		}
		[ProtoMember(3, IsRequired = true, Name = @"channel", DataFormat = DataFormat.Default)]
		public string channel
		{
			get { return _channel; }
			set { _channel = value; }
		}
		[ProtoMember(4, IsRequired = true, Name = @"appid", DataFormat = DataFormat.TwosComplement)]
		public int appid
		{
			get { return _appid; }
			set { _appid = value; }
		}
		[ProtoMember(5, IsRequired = true, Name = @"randstr", DataFormat = DataFormat.Default)]
		public string randstr
		{
			get { return _randstr; }
			set { _randstr = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name = @"serverid", DataFormat = DataFormat.TwosComplement)]
		public int serverid
		{
			get { return _serverid; }
			set { _serverid = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name = @"accountid", DataFormat = DataFormat.TwosComplement)]
		public int accountid
		{
			get { return _accountid; }
			set { _accountid = value; }
		}
		[DefaultValue("")]
		[ProtoMember(9, IsRequired = false, Name = @"orderid", DataFormat = DataFormat.Default)]
		public string orderid
		{
			get { return _orderid; }
			set { _orderid = value; }
		}
		[ProtoMember(10, IsRequired = true, Name = @"itemid", DataFormat = DataFormat.Default)]
		public string itemid
		{
			get { return _itemid; }
			set { _itemid = value; }
		}
		[ProtoMember(11, IsRequired = true, Name = @"token", DataFormat = DataFormat.Default)]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Same layout as GM_AppStore_Verify_Order_Return except that tag 1 is named googleorderid.
	/// Names do not go on the wire, so the two encode identically for equal values.
	/// </summary>
	[ProtoContract(Name=@"GM_GooglePlay_Verify_Order_Return")]
	[Serializable]
	public class GM_GooglePlay_Verify_Order_Return : IExtensible
	{
		private string _googleorderid = "";
		private int _m_result;
		private int _roleid;
		private uint _quantity;
		private uint _gold;
		private string _productid = "";
		private string _purchase_date = "";
		private IExtension extensionObject;

		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name = @"googleorderid", DataFormat = DataFormat.Default)]
		public string googleorderid
		{
			get { return _googleorderid; }
			set { _googleorderid = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"m_result", DataFormat = DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		[DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name = @"quantity", DataFormat = DataFormat.TwosComplement)]
		public uint quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}
		[DefaultValue(default(uint))]
		[ProtoMember(5, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
		public uint gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		[DefaultValue("")]
		[ProtoMember(6, IsRequired = false, Name = @"productid", DataFormat = DataFormat.Default)]
		public string productid
		{
			get { return _productid; }
			set { _productid = value; }
		}
		[DefaultValue("")]
		[ProtoMember(7, IsRequired = false, Name = @"purchase_date", DataFormat = DataFormat.Default)]
		public string purchase_date
		{
			get { return _purchase_date; }
			set { _purchase_date = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Two required ints, both written even when 0.
	/// </summary>
	[ProtoContract(Name=@"GMRoleListRequest")]
	[Serializable]
	public class GMRoleListRequest : IExtensible
	{
		private int _m_accountID;
		private int _m_area;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name = @"m_accountID", DataFormat = DataFormat.TwosComplement)]
		public int m_accountID
		{
			get { return _m_accountID; }
			set { _m_accountID = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"m_area", DataFormat = DataFormat.TwosComplement)]
		public int m_area
		{
			get { return _m_area; }
			set { _m_area = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// m_Count, like count in GM_ProductList, is an independent field and is not derived from
	/// m_RoleSimpleInf. communid and m_Area are optional and omitted when 0.
	/// </summary>
	[ProtoContract(Name=@"GMRoleListEx")]
	[Serializable]
	public class GMRoleListEx : IExtensible
	{
		private int _m_Account;
		private int _m_Count;
		private int _communid;
		private int _m_Area;
		/// <summary>
		/// A readonly list filled in place by the serializer. Each GMRoleSimpleInfEx entry nests
		/// its own fashion list, so one message carries roles and their equipment entries as a
		/// single tree.
		/// </summary>
		private readonly List<GMRoleSimpleInfEx> _m_RoleSimpleInf = new List<GMRoleSimpleInfEx>();
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name = @"m_Account", DataFormat = DataFormat.TwosComplement)]
		public int m_Account
		{
			get { return _m_Account; }
			set { _m_Account = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"m_Count", DataFormat = DataFormat.TwosComplement)]
		public int m_Count
		{
			get { return _m_Count; }
			set { _m_Count = value; }
		}
		[ProtoMember(3, Name = @"m_RoleSimpleInf", DataFormat = DataFormat.Default)]
		public List<GMRoleSimpleInfEx> m_RoleSimpleInf
		{
			get { return _m_RoleSimpleInf; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name = @"communid", DataFormat = DataFormat.TwosComplement)]
		public int communid
		{
			get { return _communid; }
			set { _communid = value; }
		}
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name = @"m_Area", DataFormat = DataFormat.TwosComplement)]
		public int m_Area
		{
			get { return _m_Area; }
			set { _m_Area = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Required fields use tags 1 to 4. fashion (tag 5) is repeated with no count field of its own,
	/// and mlastLoginOffTime is optional.
	/// </summary>
	[ProtoContract(Name=@"GMRoleSimpleInfEx")]
	[Serializable]
	public class GMRoleSimpleInfEx : IExtensible
	{
		private int _m_Roleid;
		private string _m_Name;
		private int _m_Profession;
		private int _m_LV;
		/// <summary>
		/// Follows the same append-in-place rule as the other readonly lists: decoding into a
		/// reused instance adds entries after the existing ones.
		/// </summary>
		private readonly List<GMEquipInfo> _fashion = new List<GMEquipInfo>();
		private int _mlastLoginOffTime;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name = @"m_Roleid", DataFormat = DataFormat.TwosComplement)]
		public int m_Roleid
		{
			get { return _m_Roleid; }
			set { _m_Roleid = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"m_Name", DataFormat = DataFormat.Default)]
		public string m_Name
		{
			get { return _m_Name; }
			set { _m_Name = value; }
		}
		[ProtoMember(3, IsRequired = true, Name = @"m_Profession", DataFormat = DataFormat.TwosComplement)]
		public int m_Profession
		{
			get { return _m_Profession; }
			set { _m_Profession = value; }
		}
		[ProtoMember(4, IsRequired = true, Name = @"m_LV", DataFormat = DataFormat.TwosComplement)]
		public int m_LV
		{
			get { return _m_LV; }
			set { _m_LV = value; }
		}
		[ProtoMember(5, Name = @"fashion", DataFormat = DataFormat.Default)]
		public List<GMEquipInfo> fashion
		{
			get { return _fashion; }
		}
		/// <summary>
		/// Written only when nonzero, so a value of 0 and a missing field both read back as 0.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name = @"mlastLoginOffTime", DataFormat = DataFormat.TwosComplement)]
		public int mlastLoginOffTime
		{
			get { return _mlastLoginOffTime; }
			set { _mlastLoginOffTime = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// packid, grid and type are required. gmid is an optional long omitted when 0, unlike the
	/// required gmid in GM_RestoreObjectResult.
	/// </summary>
	[ProtoContract(Name=@"GMEquipInfo")]
	[Serializable]
	public class GMEquipInfo : IExtensible
	{
		private int _packid;
		private int _grid;
		private int _type;
		private long _gmid;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name = @"packid", DataFormat = DataFormat.TwosComplement)]
		public int packid
		{
			get { return _packid; }
			set { _packid = value; }
		}
		[ProtoMember(2, IsRequired = true, Name = @"grid", DataFormat = DataFormat.TwosComplement)]
		public int grid
		{
			get { return _grid; }
			set { _grid = value; }
		}
		[ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// A long in TwosComplement is a varint. Values below 128 take one byte, the largest
		/// positive long takes nine, and any negative value takes ten.
		/// </summary>
		[DefaultValue(default(long))]
		[ProtoMember(4, IsRequired = false, Name = @"gmid", DataFormat = DataFormat.TwosComplement)]
		public long gmid
		{
			get { return _gmid; }
			set { _gmid = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
#pragma warning restore CS1591, CS0612, CS3021
