/*
 * Pairs an object id with its count, and serves as the element type of
 * GM_PetComNeedFeed_Return.info.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PetComNeedFeedInfo")]
	public class GM_PetComNeedFeedInfo : global::ProtoBuf.IExtensible
	{
		public GM_PetComNeedFeedInfo() {}
		
		private int _objid;
		/// <summary>
		/// Both fields are required varints, so every element of that list carries both values,
		/// even when objnum is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"objid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objid
		{
			get { return _objid; }
			set { _objid = value; }
		}
		private int _objnum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"objnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objnum
		{
			get { return _objnum; }
			set { _objnum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
