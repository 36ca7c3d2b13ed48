/*
 * Serializes one required integer as protobuf field 1 under the contract name DB_Wonderful. The
 * extension slot keeps any fields this class does not declare.
 */
namespace PBMessage {
	using System;
	using global::System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_Wonderful")]
	public class DB_Wonderful : global::ProtoBuf.IExtensible
    {
		private int _m_roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_roleId
		{
			get { return _m_roleId; }
			set { _m_roleId = value; }
		}
		/// <summary>
		/// Holds unknown fields read from the wire so they are written out again; protobuf-net
		/// creates it only when asked with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
