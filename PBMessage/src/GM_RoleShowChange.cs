/*
 * Describes a change to a role's shown appearance as a protobuf-net message. It has required id,
 * type and equipId on tags 1 to 3, a repeated int list fashionInfo on tag 4 and an optional
 * forgelv on tag 5. Only forgelv may be left off; the required fields are always written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RoleShowChange")]
	public class GM_RoleShowChange : global::ProtoBuf.IExtensible
	{
		public GM_RoleShowChange() {}
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _equipId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"equipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int equipId
		{
			get { return _equipId; }
			set { _equipId = value; }
		}
		/// <summary>
		/// The list has no setter and is not packed, so each int goes out with its own tag 4
		/// header. Merging into an existing instance appends incoming items rather than replacing
		/// the list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _fashionInfo = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"fashionInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> fashionInfo
		{
			get { return _fashionInfo; }
		}
		private int _forgelv;
		/// <summary>
		/// Optional with default 0: a forgelv of 0 is left off the wire, and a message without tag
		/// 5 reads back as 0, so 0 and absent look the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forgelv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int forgelv
		{
			get { return _forgelv; }
			set { _forgelv = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
