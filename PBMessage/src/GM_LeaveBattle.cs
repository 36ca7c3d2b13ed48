/*
 * Pairs an int playerType with an int roleID, both required. It serves as the element type of the
 * repeated leaveInfo list in GM_RoleLeave.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LeaveBattle")]
	public class GM_LeaveBattle : global::ProtoBuf.IExtensible
	{
		public GM_LeaveBattle() {}
		
		private int _playerType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int playerType
		{
			get { return _playerType; }
			set { _playerType = value; }
		}
		private int _roleID;
		/// <summary>
		/// roleID is a signed int here, unlike the uint roleID in other messages. Both encode as
		/// varints, and any negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleID
		{
			get { return _roleID; }
			set { _roleID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
