/*
 * Carries three required uint fields: roleID on tag 1, mosterID on tag 2 and playerType on tag 3.
 * Unknown incoming tags are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_SetAttack")]
	public class GM_SetAttack : global::ProtoBuf.IExtensible
	{
		public GM_SetAttack() {}
		
		private uint _mosterID;
		/// <summary>
		/// mosterID is declared first but holds tag 2, because the tag, not the declaration order,
		/// fixes its place in the encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"mosterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint mosterID
		{
			get { return _mosterID; }
			set { _mosterID = value; }
		}
		private uint _roleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private uint _playerType;
		/// <summary>
		/// playerType is a uint here but an int in GM_LeaveBattle and GM_NotifyDie. For
		/// non-negative values both produce the same varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"playerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint playerType
		{
			get { return _playerType; }
			set { _playerType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
