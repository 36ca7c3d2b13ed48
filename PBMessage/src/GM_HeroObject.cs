/*
 * Holds one item inside a GM_HeroGera entry: an object id, a count and a level, each a required
 * int under tags 1 to 3 and written even when zero.
 */
using System;
using ProtoBuf;
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_HeroObject")]
	public class GM_HeroObject : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// TwosComplement encodes the int as a plain varint, so small positive values take one or
		/// two bytes while a negative value takes ten.
		/// </summary>
		private int _m_objid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_objid
		{
			get { return _m_objid; }
			set { _m_objid = value; }
		}
		private int _m_objcount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_objcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_objcount
		{
			get { return _m_objcount; }
			set { _m_objcount = value; }
		}
		private int _m_level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_level
		{
			get { return _m_level; }
			set { _m_level = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
