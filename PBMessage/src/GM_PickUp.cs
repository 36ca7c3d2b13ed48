/*
 * Carries a required uint DropID and a required uint fbid as tags 1 and 2, both written even when
 * zero.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PickUp")]
	public class GM_PickUp : global::ProtoBuf.IExtensible
	{
		public GM_PickUp() {}
		
		private uint _DropID;
		/// <summary>
		/// DropID has the same uint type and tag 1 as in GM_GoldDrop and GM_ObjDrop, so its varint
		/// encoding matches theirs.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint DropID
		{
			get { return _DropID; }
			set { _DropID = value; }
		}
		private uint _fbid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
