/*
 * Carries a set of auction search filters as a protobuf-net message: three repeated int lists
 * (kinds, profession, color) and five optional scalars (key, mincost, maxcost, minlevel,
 * maxlevel). Every scalar has a default of the empty string or 0, so a message with only a few
 * filters set writes only those fields. There is no required field, so a fresh instance with empty
 * lists serializes to zero bytes.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_AuctionQueryKinds")]
	public class GM_AuctionQueryKinds : global::ProtoBuf.IExtensible
	{
		public GM_AuctionQueryKinds() {}

		/// <summary>
		/// Read-only and created here, so it is never null. protobuf-net appends decoded values to
		/// it, and because IsPacked is not set, each element is written with its own tag 1 header.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _kinds = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"kinds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> kinds
		{
			get { return _kinds; }
		}
		/// <summary>
		/// Defaults to the empty string rather than null, and an empty key matches the
		/// DefaultValue, so it is not written.
		/// </summary>
		private string _key = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		private int _mincost = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mincost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mincost
		{
			get { return _mincost; }
			set { _mincost = value; }
		}
		/// <summary>
		/// A value of 0 is the default and is never sent, so a reader cannot tell a 0 that was set
		/// from one that was left unset.
		/// </summary>
		private int _maxcost = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxcost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxcost
		{
			get { return _maxcost; }
			set { _maxcost = value; }
		}
		private int _minlevel = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"minlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minlevel
		{
			get { return _minlevel; }
			set { _minlevel = value; }
		}
		private int _maxlevel = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxlevel
		{
			get { return _maxlevel; }
			set { _maxlevel = value; }
		}
		private readonly global::System.Collections.Generic.List<int> _profession = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(7, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> profession
		{
			get { return _profession; }
		}
		private readonly global::System.Collections.Generic.List<int> _color = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(8, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> color
		{
			get { return _color; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
