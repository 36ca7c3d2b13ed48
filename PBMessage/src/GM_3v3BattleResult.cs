/*
 * Holds a repeated list of GM_3v3ResultSingle entries and a required winteamtype integer.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_3v3BattleResult")]
	public class GM_3v3BattleResult : global::ProtoBuf.IExtensible
	{
		public GM_3v3BattleResult() {}

		/// <summary>
		/// A repeated field with no IsRequired. An empty list writes nothing, and reading appends
		/// to the existing list instead of replacing it. Each element is written as its own
		/// length-prefixed entry under tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_3v3ResultSingle> _resultsingle = new global::System.Collections.Generic.List<GM_3v3ResultSingle>();
		[global::ProtoBuf.ProtoMember(1, Name=@"resultsingle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_3v3ResultSingle> resultsingle
		{
			get { return _resultsingle; }
		}
		private int _winteamtype;
		/// <summary>
		/// Nothing here checks that this value matches a teamtype in the list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"winteamtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int winteamtype
		{
			get { return _winteamtype; }
			set { _winteamtype = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
