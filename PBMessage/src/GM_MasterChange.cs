/*
 * A protobuf message with one required unsigned roleID, which is written even when it is 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_MasterChange")]
	public class GM_MasterChange : global::ProtoBuf.IExtensible
	{
		public GM_MasterChange() {}
		
		/// <summary>
		/// As a uint varint, 0 gives 08 00, and 4294967295 takes five value bytes because 32 bits
		/// need five 7-bit groups.
		/// </summary>
		private uint _roleID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
