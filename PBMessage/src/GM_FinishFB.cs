/*
 * Sends a required uint fbid and an optional quitType. protobuf-net always writes fbid but drops
 * quitType when it equals 0, so a reader sees 0 both for an explicit 0 and for a missing field.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FinishFB")]
	public class GM_FinishFB : global::ProtoBuf.IExtensible
	{
		public GM_FinishFB() {}
		
		private uint _fbid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private int _quitType;
		/// <summary>
		/// Zero is the default, so only a nonzero quitType costs bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quitType
		{
			get { return _quitType; }
			set { _quitType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
