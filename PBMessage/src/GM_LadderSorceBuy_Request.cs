/*
 * Carries one required unsigned rewardid as a protobuf-net message; rewardid 300 encodes as 08 AC
 * 02 because a varint uses seven bits per byte.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_LadderSorceBuy_Request")]
	public class GM_LadderSorceBuy_Request : global::ProtoBuf.IExtensible
	{
		public GM_LadderSorceBuy_Request() {}
		
		/// <summary>
		/// Unsigned, so no negative id can be written.
		/// </summary>
		private uint _rewardid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rewardid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rewardid
		{
			get { return _rewardid; }
			set { _rewardid = value; }
		}
		/// <summary>
		/// Stores fields this class does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
