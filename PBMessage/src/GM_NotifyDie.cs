/*
 * Carries a required int playerType and a required uint roleID as tags 1 and 2, with unknown
 * incoming fields kept in the extension object.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NotifyDie")]
	public class GM_NotifyDie : global::ProtoBuf.IExtensible
	{
		public GM_NotifyDie() {}
		
		private int _playerType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int playerType
		{
			get { return _playerType; }
			set { _playerType = value; }
		}
		private uint _roleID;
		/// <summary>
		/// Being a uint, roleID never takes the ten-byte negative form, and values up to 127 fit in
		/// one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
