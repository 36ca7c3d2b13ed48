/*
 * Protobuf-net message carrying a required battlestate flag at tag 1 and an optional lastsec
 * integer at tag 2.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_FightStatueChange")]
	public class GM_FightStatueChange : global::ProtoBuf.IExtensible
	{
		public GM_FightStatueChange() {}

		private bool _battlestate;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battlestate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool battlestate
		{
			get { return _battlestate; }
			set { _battlestate = value; }
		}
		private int _lastsec = default(int);
		/// <summary>
		/// Because lastsec is optional with a DefaultValue of 0, it is left off the wire when it is
		/// 0, and a message without it reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastsec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lastsec
		{
			get { return _lastsec; }
			set { _lastsec = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
