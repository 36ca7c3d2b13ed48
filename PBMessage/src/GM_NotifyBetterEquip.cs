/*
 * Pairs two equipment ids, equipgmid and newgmid, sent as required 64-bit varints, with optional
 * GM_ExDressableData details for each in fields 3 and 4.
 */
namespace PBMessage
{
	/// <summary>
	/// No Read/Write pair for this message came with the serializer. Its fields and their numbers
	/// follow what the client reads and sets; PBMessageSerializer.89.cs writes and reads them.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_NotifyBetterEquip")]
	public class GM_NotifyBetterEquip : global::ProtoBuf.IExtensible
	{
		public GM_NotifyBetterEquip() {}

		private long _equipgmid;
		/// <summary>
		/// Both ids are long, so values beyond the int range travel intact. A negative id would
		/// still cost ten bytes as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long equipgmid
		{
			get { return _equipgmid; }
			set { _equipgmid = value; }
		}
		private long _newgmid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"newgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long newgmid
		{
			get { return _newgmid; }
			set { _newgmid = value; }
		}
		/// <summary>
		/// A null equipinfo or newinfo is left out of the output. A message without field 3 or 4
		/// reads back with that property still null, so readers must check before using the nested
		/// data. When present, each is written as a length-prefixed sub-message.
		/// </summary>
		private GM_ExDressableData _equipinfo = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"equipinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GM_ExDressableData equipinfo
		{
			get { return _equipinfo; }
			set { _equipinfo = value; }
		}
		private GM_ExDressableData _newinfo = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GM_ExDressableData newinfo
		{
			get { return _newinfo; }
			set { _newinfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
