/*
 * Describes one entry of the GM_SignDataReturn list: a day number, an object id and count, a vip
 * level and a times value. Each is a required int under tags 1 to 5 and is written even when zero.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_SignObject")]
	public class GM_SignObject : global::ProtoBuf.IExtensible
	{
		
		private int _m_days;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_days
		{
			get { return _m_days; }
			set { _m_days = value; }
		}
		private int _m_objid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_objid
		{
			get { return _m_objid; }
			set { _m_objid = value; }
		}
		/// <summary>
		/// Only tag 3 reaches the wire, not the property name, so renaming this property keeps
		/// existing data readable while changing the tag does not.
		/// </summary>
		private int _m_ojbcount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_ojbcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_ojbcount
		{
			get { return _m_ojbcount; }
			set { _m_ojbcount = value; }
		}
		private int _m_viplv;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_viplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_viplv
		{
			get { return _m_viplv; }
			set { _m_viplv = value; }
		}
		private int _m_times;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"m_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_times
		{
			get { return _m_times; }
			set { _m_times = value; }
		}
		/// <summary>
		/// Keeps fields with undeclared tags so they survive a read and re-write; the store is
		/// created only when asked for with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
