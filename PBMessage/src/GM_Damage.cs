/*
 * Describes one hit between two entities as a protobuf message: four int id and type fields, a
 * uint fbid, and a repeated list of GM_DamageInfo entries. protobuf-net matches each property by
 * its tag number and fills the list through its getter. Unknown tags go into the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_Damage")]
	public class GM_Damage : global::ProtoBuf.IExtensible
	{
		public GM_Damage() {}
		
		private int _damagerId;
		/// <summary>
		/// All four int fields use plain varint encoding, so values from 0 to 127 take one byte and
		/// any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"damagerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int damagerId
		{
			get { return _damagerId; }
			set { _damagerId = value; }
		}
		private int _damagerType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"damagerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int damagerType
		{
			get { return _damagerType; }
			set { _damagerType = value; }
		}
		private int _attackerId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"attackerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int attackerId
		{
			get { return _attackerId; }
			set { _attackerId = value; }
		}
		private int _attackerType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"attackerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int attackerType
		{
			get { return _attackerType; }
			set { _attackerType = value; }
		}
		/// <summary>
		/// The list is created once and never replaced. On read, protobuf-net appends each tag-5
		/// entry to it, so an empty list writes nothing, and merging into a reused instance keeps
		/// the old entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_DamageInfo> _damageInfo = new global::System.Collections.Generic.List<GM_DamageInfo>();
		[global::ProtoBuf.ProtoMember(5, Name=@"damageInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_DamageInfo> damageInfo
		{
			get { return _damageInfo; }
		}
		private uint _fbid;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"fbid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
