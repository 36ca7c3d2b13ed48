/*
 * Sends two required long values, eatgmid and foodgmid, at tags 1 and 2 of a protobuf-net message,
 * each as a plain varint of up to ten bytes.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BlessEat")]
	public class GM_BlessEat : global::ProtoBuf.IExtensible
	{
		public GM_BlessEat() {}

		private long _eatgmid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"eatgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long eatgmid
		{
			get { return _eatgmid; }
			set { _eatgmid = value; }
		}
		/// <summary>
		/// Written even when 0, as IsRequired is true, so a message from this class always carries
		/// both tags.
		/// </summary>
		private long _foodgmid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"foodgmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long foodgmid
		{
			get { return _foodgmid; }
			set { _foodgmid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
