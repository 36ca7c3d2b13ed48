/*
 * Carries a single required uint fbID on tag 1. Because it is always written, even an fbID of 0
 * encodes as two bytes, one for the tag and one for the value.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RequestFullInfo")]
	public class GM_RequestFullInfo : global::ProtoBuf.IExtensible
	{
		public GM_RequestFullInfo() {}
		
		private uint _fbID;
		/// <summary>
		/// This field is spelled fbID here and fbid elsewhere, but only tag 1 matters on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fbID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fbID
		{
			get { return _fbID; }
			set { _fbID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
