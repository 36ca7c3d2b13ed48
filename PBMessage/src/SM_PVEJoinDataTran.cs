/*
 * Bundles a required uint fbid with a repeated list of GM_RoleInfoTran entries. The list is
 * created with the instance and filled by appending, so it is never null but may be empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SM_PVEJoinDataTran")]
	public class SM_PVEJoinDataTran : global::ProtoBuf.IExtensible
	{
		public SM_PVEJoinDataTran() {}
		
		private uint _fbid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private readonly global::System.Collections.Generic.List<GM_RoleInfoTran> _roleInfoTran = new global::System.Collections.Generic.List<GM_RoleInfoTran>();
		/// <summary>
		/// Each list element is written as a separate length-delimited tag-2 entry, in list order,
		/// and no entries means no tag 2 in the output.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"roleInfoTran", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_RoleInfoTran> roleInfoTran
		{
			get { return _roleInfoTran; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
