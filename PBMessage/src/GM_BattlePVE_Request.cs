/*
 * Sends four required fields, PVESceneID, hardlevel, roleid and chapterid, at tags 1, 2, 3 and 5
 * of a protobuf-net message. Tag 4 is not declared, so a field with that tag is kept in the
 * extension object rather than dropped.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BattlePVE_Request")]
	public class GM_BattlePVE_Request : global::ProtoBuf.IExtensible
	{
		public GM_BattlePVE_Request() {}

		private int _PVESceneID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PVESceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int PVESceneID
		{
			get { return _PVESceneID; }
			set { _PVESceneID = value; }
		}
		private int _hardlevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hardlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int hardlevel
		{
			get { return _hardlevel; }
			set { _hardlevel = value; }
		}
		/// <summary>
		/// The only unsigned field: as a plain varint, a uint takes at most five bytes, while the
		/// signed ints beside it take ten when negative.
		/// </summary>
		private uint _roleid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private int _chapterid;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"chapterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int chapterid
		{
			get { return _chapterid; }
			set { _chapterid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
