/*
 * Carries a required unsigned result, a repeated list of GM_NetRoleAction entries and four further
 * required unsigned ids. All five scalars are written on every send; the list sits at field 2,
 * between result and fbtypeID, and writes nothing when empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LoginFBServerResult")]
	public class GM_LoginFBServerResult : global::ProtoBuf.IExtensible
	{
		public GM_LoginFBServerResult() {}
		
		private uint _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Getter-only, so protobuf-net adds decoded GM_NetRoleAction entries to this instance;
		/// each is sent as key 0x12, a length and the entry's bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_NetRoleAction> _m_myself = new global::System.Collections.Generic.List<GM_NetRoleAction>();
		[global::ProtoBuf.ProtoMember(2, Name=@"m_myself", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_NetRoleAction> m_myself
		{
			get { return _m_myself; }
		}
		private uint _fbtypeID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fbtypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbtypeID
		{
			get { return _fbtypeID; }
			set { _fbtypeID = value; }
		}
		private uint _battletype;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"battletype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint battletype
		{
			get { return _battletype; }
			set { _battletype = value; }
		}
		private uint _fbserverid;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"fbserverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbserverid
		{
			get { return _fbserverid; }
			set { _fbserverid = value; }
		}
		/// <summary>
		/// Field 6 with key 0x30 is the last required member; with all five scalars present and
		/// each under 128, the fixed part of the message is ten bytes.
		/// </summary>
		private uint _fbid;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
