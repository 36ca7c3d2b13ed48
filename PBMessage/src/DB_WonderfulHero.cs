/*
 * Serializes a record with one required integer and four optional values as protobuf fields 1 to
 * 5. The optional fields start at zero and are marked DefaultValue zero. protobuf-net therefore
 * omits any of them that equals zero, and a reader that finds the field absent keeps zero. A zero
 * sent on purpose and a field never set arrive the same way.
 */
namespace PBMessage {
	using System;
	using global::System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_WonderfulHero")]
	public class DB_WonderfulHero : global::ProtoBuf.IExtensible
    {
		private int _m_roleid;
		/// <summary>
		/// Required, so field 1 is written on every serialize, even when it holds 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_roleid
		{
			get { return _m_roleid; }
			set { _m_roleid = value; }
		}
		private int _m_projectid = default(int);
		/// <summary>
		/// On the wire only the number 2 identifies this field, so renaming the property is
		/// harmless but renumbering breaks older data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_projectid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_projectid
		{
			get { return _m_projectid; }
			set { _m_projectid = value; }
		}
		private int _m_cangear = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_cangear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_cangear
		{
			get { return _m_cangear; }
			set { _m_cangear = value; }
		}
		private int _m_achievegear = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_achievegear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_achievegear
		{
			get { return _m_achievegear; }
			set { _m_achievegear = value; }
		}
		private long _m_gmid = default(long);
		/// <summary>
		/// As a 64-bit varint without zigzag, a negative value here takes ten bytes, and a positive
		/// value takes one to nine.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_gmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long m_gmid
		{
			get { return _m_gmid; }
			set { _m_gmid = value; }
		}
		/// <summary>
		/// Keeps unknown fields from newer senders so a read-then-write round trip does not drop
		/// them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
