/*
 * Carries a player id and a friend id as required integers. It also carries an optional flag, name
 * and level, which are written only when they differ from 0 or the empty string.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_ADDFriendPack")]
	public class GM_ADDFriendPack : global::ProtoBuf.IExtensible
	{
		public GM_ADDFriendPack() {}

		private int _add_f_playerid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"add_f_playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int add_f_playerid
		{
			get { return _add_f_playerid; }
			set { _add_f_playerid = value; }
		}
		private int _add_f_friendid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"add_f_friendid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int add_f_friendid
		{
			get { return _add_f_friendid; }
			set { _add_f_friendid = value; }
		}
		private int _add_f_flag = default(int);
		/// <summary>
		/// With DefaultValue 0, a flag of 0 is never written. A reader that finds no tag 3 falls
		/// back to the initializer's 0, so the two cases look the same after a round trip.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"add_f_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int add_f_flag
		{
			get { return _add_f_flag; }
			set { _add_f_flag = value; }
		}
		private string _add_f_name = "";
		/// <summary>
		/// Likewise, an empty name is omitted. When the tag is absent, the name reads back as the
		/// empty string from the initializer, not as null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"add_f_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string add_f_name
		{
			get { return _add_f_name; }
			set { _add_f_name = value; }
		}
		private int _add_f_level = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"add_f_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int add_f_level
		{
			get { return _add_f_level; }
			set { _add_f_level = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
