/*
 * Pairs a required describe string with a repeated list of GM_InstanceReward messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NotifyInstancReward")]
	public class GM_NotifyInstancReward : global::ProtoBuf.IExtensible
	{
		public GM_NotifyInstancReward() {}
		
		private string _describe;
		/// <summary>
		/// describe is written under field 1 as length-prefixed UTF-8 and, being required, is
		/// written on every serialize.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string describe
		{
			get { return _describe; }
			set { _describe = value; }
		}
		/// <summary>
		/// The reward list has no setter, so protobuf-net fills the existing list and writes one
		/// field-2 entry per item. Decoding into an instance that already holds rewards appends to
		/// them rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_InstanceReward> _reward = new global::System.Collections.Generic.List<GM_InstanceReward>();
		[global::ProtoBuf.ProtoMember(2, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_InstanceReward> reward
		{
			get { return _reward; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
