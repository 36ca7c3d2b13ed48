/*
 * Carries one boolean outcome on protobuf field 1, and keeps any unknown incoming fields in an
 * extension object created on demand, so they survive a read and a re-write.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_BattleResult")]
	public class GM_BattleResult : global::ProtoBuf.IExtensible
	{
		public GM_BattleResult() {}
		
		private bool _battleResult;
		/// <summary>
		/// Required, so a false value is still written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool battleResult
		{
			get { return _battleResult; }
			set { _battleResult = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
