/*
 * Describes a role's gang as a protobuf message: an optional nested GM_GangInfo, required integers
 * and notice text, and a repeated list of GM_GangRole. Nested messages are written as
 * length-prefixed blocks, so baseInfo and each roles entry carry a byte length before their own
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_MyGang")]
	public class GM_MyGang : global::ProtoBuf.IExtensible
	{
		public GM_MyGang() {}
		
		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Optional with a null default: when baseInfo is null, nothing is written for field 2, and
		/// on read it stays null unless field 2 appears.
		/// </summary>
		private GM_GangInfo _baseInfo;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GM_GangInfo baseInfo
		{
			get { return _baseInfo; }
			set { _baseInfo = value; }
		}
		private int _pow;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int pow
		{
			get { return _pow; }
			set { _pow = value; }
		}
		private int _richies;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"richies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int richies
		{
			get { return _richies; }
			set { _richies = value; }
		}
		/// <summary>
		/// richies and hisRichies are independent required fields; nothing here relates one to the
		/// other.
		/// </summary>
		private int _hisRichies;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"hisRichies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int hisRichies
		{
			get { return _hisRichies; }
			set { _hisRichies = value; }
		}
		private string _notice;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string notice
		{
			get { return _notice; }
			set { _notice = value; }
		}
		private int _exp;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		/// <summary>
		/// exp and nextExp are sent as given; the class computes nothing from them.
		/// </summary>
		private int _nextExp;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"nextExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nextExp
		{
			get { return _nextExp; }
			set { _nextExp = value; }
		}
		/// <summary>
		/// A readonly list that the deserializer appends to. An empty roles list adds no bytes, and
		/// n entries add n field 9 records with key byte 0x4A.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_GangRole> _roles = new global::System.Collections.Generic.List<GM_GangRole>();
		[global::ProtoBuf.ProtoMember(9, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_GangRole> roles
		{
			get { return _roles; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
