/*
 * Message bundling an int count with a repeated list of GM_GemmeEquipItem entries, each encoded as
 * its own sub-message under tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GemmeEquipInfo")]
	public class GM_GemmeEquipInfo : global::ProtoBuf.IExtensible
	{
		public GM_GemmeEquipInfo() {}
		
		private int _count;
		/// <summary>
		/// count is required and set apart from gem, and nothing here keeps it equal to gem.Count.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// Get-only list created with the message, so it is never null and stays empty when no tag
		/// 2 is read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_GemmeEquipItem> _gem = new global::System.Collections.Generic.List<GM_GemmeEquipItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_GemmeEquipItem> gem
		{
			get { return _gem; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
