/*
 * Groups a repeated list of GM_ShopScoreRecord entries on tag 1 with a required unsigned count on
 * tag 2 in one protobuf-net message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ShopScoreRecords")]
	public class GM_ShopScoreRecords : global::ProtoBuf.IExtensible
	{
		public GM_ShopScoreRecords() {}
		
		/// <summary>
		/// Decoded records are appended to this read-only list, which starts empty and is never
		/// null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_ShopScoreRecord> _shoprecoreds = new global::System.Collections.Generic.List<GM_ShopScoreRecord>();
		[global::ProtoBuf.ProtoMember(1, Name=@"shoprecoreds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_ShopScoreRecord> shoprecoreds
		{
			get { return _shoprecoreds; }
		}
		private uint _count;
		/// <summary>
		/// count is a separate field, and nothing here keeps it equal to shoprecoreds.Count, so a
		/// message may carry 3 records and a count of 40.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
