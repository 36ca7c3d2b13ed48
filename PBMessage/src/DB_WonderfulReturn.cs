/*
 * Pairs a required integer with a repeated field 2 of DB_Wonderfuls. Each DB_Wonderfuls is written
 * as its own nested message entry.
 */
namespace PBMessage {
	using System;
	using global::System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DB_WonderfulReturn")]
	public class DB_WonderfulReturn : global::ProtoBuf.IExtensible
    {
		private int _m_roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_roleId
		{
			get { return _m_roleId; }
			set { _m_roleId = value; }
		}
		/// <summary>
		/// Readonly and set by its initializer with no property setter, so it is never null.
		/// Deserialization appends to it, and an empty list writes nothing for field 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DB_Wonderfuls> _datas = new global::System.Collections.Generic.List<DB_Wonderfuls>();
		[global::ProtoBuf.ProtoMember(2, Name=@"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DB_Wonderfuls> datas
		{
			get { return _datas; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
