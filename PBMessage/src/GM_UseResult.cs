/*
 * Reply whose only required member is m_Result. second_result, m_RoleID, m_PackID, m_Grid, m_GMID
 * and typeId are all optional. Several of these share names with members of GM_UseRequest but sit
 * under different field numbers; for example, m_PackID is 4 here and 2 there. The two messages
 * therefore cannot be read as each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_UseResult")]
	public class GM_UseResult : global::ProtoBuf.IExtensible
	{
		public GM_UseResult() {}
		
		private int _m_Result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Result
		{
			get { return _m_Result; }
			set { _m_Result = value; }
		}
		/// <summary>
		/// Starts empty, which matches its default, so field 2 is written only once it holds
		/// non-empty text.
		/// </summary>
		private string _second_result = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"second_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string second_result
		{
			get { return _second_result; }
			set { _second_result = value; }
		}
		/// <summary>
		/// Optional with a default of 0, so a role ID of 0 is not written. A reader gets 0 either
		/// way and cannot tell whether the sender set it.
		/// </summary>
		private int _m_RoleID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_RoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_RoleID
		{
			get { return _m_RoleID; }
			set { _m_RoleID = value; }
		}
		private int _m_PackID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_PackID
		{
			get { return _m_PackID; }
			set { _m_PackID = value; }
		}
		private int _m_Grid;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_Grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int m_Grid
		{
			get { return _m_Grid; }
			set { _m_Grid = value; }
		}
		/// <summary>
		/// The default is default(long), matching the member's 64-bit type. A value of 0 is
		/// omitted, and any non-zero value is written as a varint under field 6.
		/// </summary>
		private long _m_GMID;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long m_GMID
		{
			get { return _m_GMID; }
			set { _m_GMID = value; }
		}
		private int _typeId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int typeId
		{
			get { return _typeId; }
			set { _typeId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
