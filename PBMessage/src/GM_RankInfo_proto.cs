/*
 * Defines the rank lookup exchange. GM_RequestRank sends a role id and a rank type, and
 * GM_RankListReturn answers with a type, the requester's own GM_RankInfo and a repeated list of
 * GM_RankInfo rows. Each row carries place, role id, name, profession, level, a value and a VIP
 * level as required fields. protobuf-net writes nested GM_RankInfo messages length-delimited and
 * keeps any unknown fields per instance in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	/// <排行查看请求>
	[global::ProtoBuf.ProtoContract(Name = @"GM_RequestRank")]
    [Serializable]
    public partial class GM_RequestRank : global::ProtoBuf.IExtensible
	{
		private int _m_RoleID;
		/// <summary>
		/// m_RoleID here and m_roleID in GM_RankInfo differ only in case. Each is a separate tag-1
		/// field of its own message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_RoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RoleID
		{
			get { return _m_RoleID; }
			set { _m_RoleID = value; }
		}

		private int _m_RankType;
		/// <summary>
		/// A tag-2 varint. The value is passed through as an int with no range check here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_RankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RankType
		{
			get { return _m_RankType; }
			set { _m_RankType = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <排行里一个人>
	[global::ProtoBuf.ProtoContract(Name = @"GM_RankInfo")]
    [Serializable]
    public partial class GM_RankInfo : global::ProtoBuf.IExtensible
	{
		private int _m_place;
		/// <summary>
		/// Declared first but given tag 6. protobuf-net orders output by tag number, so m_place
		/// goes out after m_value (tag 5) and before m_VipLV (tag 7).
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_place
		{
			get { return _m_place; }
			set { _m_place = value; }
		}

		private int _m_roleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_roleID
		{
			get { return _m_roleID; }
			set { _m_roleID = value; }
		}

		private string _m_roleName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_roleName
		{
			get { return _m_roleName; }
			set { _m_roleName = value; }
		}

		private int _m_Profession;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_Profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_Profession
		{
			get { return _m_Profession; }
			set { _m_Profession = value; }
		}

		private int _m_level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_level
		{
			get { return _m_level; }
			set { _m_level = value; }
		}

		private int _m_value;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_value
		{
			get { return _m_value; }
			set { _m_value = value; }
		}

        private int _m_VipLV;
        /// <summary>
        /// The highest tag in GM_RankInfo. Tags run from 1 to 7 with none skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"m_VipLV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_VipLV
        {
            get { return _m_VipLV; }
            set { _m_VipLV = value; }
        }
        
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <排行榜返回>
	[global::ProtoBuf.ProtoContract(Name = @"GM_RankListReturn")]
    [Serializable]
    public partial class GM_RankListReturn : global::ProtoBuf.IExtensible
	{
		private int _m_RankType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_RankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int m_RankType
		{
			get { return _m_RankType; }
			set { _m_RankType = value; }
		}

		/// <summary>
		/// Starts null. The nested message is written as tag 2 with a length prefix followed by the
		/// GM_RankInfo bytes, and on decode a GM_RankInfo is created here if none is set.
		/// </summary>
		private GM_RankInfo _m_SelfInfo = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_SelfInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GM_RankInfo m_SelfInfo
		{
			get { return _m_SelfInfo; }
			set { _m_SelfInfo = value; }
		}

		/// <summary>
		/// Separate from m_SelfInfo, which is tag 2. Both use GM_RankInfo, so any change to that
		/// class alters both fields.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_RankInfo> _m_RankInfo = new global::System.Collections.Generic.List<GM_RankInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"m_RankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_RankInfo> m_RankInfo
		{
			get { return _m_RankInfo; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
        
 
}
