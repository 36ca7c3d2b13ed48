/*
 * Lists GM_EliteFBData entries as protobuf message GM_EliteFBs, together with an unsigned count
 * and optional restTime and restDiamond.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_EliteFBs")]
	public class GM_EliteFBs : global::ProtoBuf.IExtensible
	{
		public GM_EliteFBs() {}

		/// <summary>
		/// count is a uint, so it cannot be negative, but nothing here ties it to fbdatas.Count; a
		/// sender sets it separately.
		/// </summary>
		private uint _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		/// <summary>
		/// Decoding appends each received entry in wire order. Merging into an instance that
		/// already holds entries adds to them rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_EliteFBData> _fbdatas = new global::System.Collections.Generic.List<GM_EliteFBData>();
		[global::ProtoBuf.ProtoMember(2, Name=@"fbdatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_EliteFBData> fbdatas
		{
			get { return _fbdatas; }
		}
		/// <summary>
		/// Optional with DefaultValue 0, so a zero restTime or restDiamond is not encoded.
		/// </summary>
		private int _restTime = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"restTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int restTime
		{
			get { return _restTime; }
			set { _restTime = value; }
		}
		private int _restDiamond = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"restDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int restDiamond
		{
			get { return _restDiamond; }
			set { _restDiamond = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
