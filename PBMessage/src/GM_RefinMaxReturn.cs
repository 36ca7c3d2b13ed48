/*
 * Protobuf reply with four required ints, written by protobuf-net under tags 1 to 4 in declaration
 * order. Because every field is required, each one is written even when it holds 0. Each int is
 * varint encoded, so a non-negative value of 127 or less takes one byte after its tag. Fields this
 * class does not declare are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RefinMaxReturn")]
	public class GM_RefinMaxReturn : global::ProtoBuf.IExtensible
	{
		public GM_RefinMaxReturn() {}
		
		private int _m_result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		private int _m_type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_type
		{
			get { return _m_type; }
			set { _m_type = value; }
		}
		private int _m_refinlevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_refinlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_refinlevel
		{
			get { return _m_refinlevel; }
			set { _m_refinlevel = value; }
		}
		private int _m_refinCount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_refinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_refinCount
		{
			get { return _m_refinCount; }
			set { _m_refinCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Returns the store for undeclared fields; with createIfMissing false it returns null when
		/// no such field has been stored yet.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
