/*
 * One object inside a GM_WonderfulReward: an id and a count, both required ints under tags 1 and 2
 * and written even when zero.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_WonderfulObj")]
	public class GM_WonderfulObj : global::ProtoBuf.IExtensible
	{
		
		private int _m_objID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_objID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_objID
		{
			get { return _m_objID; }
			set { _m_objID = value; }
		}
		/// <summary>
		/// A plain int with no range check; a negative count is accepted and takes ten bytes as a
		/// varint.
		/// </summary>
		private int _m_objCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_objCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_objCount
		{
			get { return _m_objCount; }
			set { _m_objCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
